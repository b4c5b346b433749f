/*
 * Tests the scaffolding-metadata extension methods directly on hand-built DatabaseModel objects,
 * with no generator or plug-in involved. The cases cover DbSet and type naming, column ranking,
 * CLR type mapping, facets, primary-key order, and the navigation names that RelationshipIndex
 * assigns. AddTable makes every column a non-nullable int keyed on its first column, and tests
 * then overwrite store types, flags or key columns as each case needs.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;
using Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

namespace Pellazo.Desktop.DataServicesBuilder.Tests;

public class MetadataTests
{
    private static DatabaseTable AddTable(DatabaseModel model, string schema, string name, params string[] columns)
    {
        var table = new DatabaseTable { Database = model, Schema = schema, Name = name };
        foreach (var column in columns)
        {
            table.Columns.Add(new DatabaseColumn { Table = table, Name = column, StoreType = "int" });
        }

        // The key has no name and holds only the first column; tests that need a composite key
        // insert more columns afterwards.
        table.PrimaryKey = new DatabasePrimaryKey { Table = table, Columns = { table.Columns[0] } };
        model.Tables.Add(table);
        return table;
    }

    private static void AddForeignKey(DatabaseTable dependent, DatabaseTable principal, params string[] columns)
    {
        var foreignKey = new DatabaseForeignKey { Table = dependent, PrincipalTable = principal };
        foreach (var column in columns)
        {
            // Single throws when the name is missing or duplicated, so a misspelled column fails
            // here rather than producing a partial key.
            foreignKey.Columns.Add(dependent.Columns.Single(c => c.Name == column));
        }

        dependent.ForeignKeys.Add(foreignKey);
    }

    /// <summary>
    /// Cases: "Person", not marked pluralized, gets the DbSet name "People", while "Customers"
    /// stays as it is. "Order Details" loses its space and is singularized to DmOrderDetailModel.
    /// The Sales schema shows up only under PrefixOtherSchemaNames, for example SalesOrders. The
    /// filter name is the object name plus "Filter".
    /// </summary>
    [Theory]
    [InlineData("Customers", "dbo", true, SchemaOption.DefaultForProvider, "Customers", "DmCustomerModel")]
    [InlineData("Person", "dbo", false, SchemaOption.DefaultForProvider, "People", "DmPersonModel")]
    [InlineData("Order Details", "dbo", true, SchemaOption.PrefixOtherSchemaNames, "OrderDetails", "DmOrderDetailModel")]
    [InlineData("Orders", "Sales", true, SchemaOption.PrefixOtherSchemaNames, "SalesOrders", "DmSalesOrderModel")]
    [InlineData("Orders", "Sales", true, SchemaOption.DefaultForProvider, "Orders", "DmOrderModel")]
    public void TableNames_FollowPluralizingAffixesAndSchemaOption(string name, string schema, bool pluralized, SchemaOption schemaOption, string dbSetName, string objectName)
    {
        var table = new DatabaseTable { Name = name, Schema = schema };

        Assert.Equal(dbSetName, table.GetDbSetName(pluralized, schemaOption));
        Assert.Equal(objectName, table.GetObjectName("Dm", "Model", schemaOption));
        Assert.Equal(objectName + "Filter", table.GetFilterName("Dm", "Model", schemaOption));
    }

    [Fact]
    public void Columns_AreRankedTypedAndFaceted_AndPrimaryKeysKeepKeyOrder()
    {
        var model = new DatabaseModel();
        var orders = AddTable(model, "dbo", "Orders", "Id");
        var lines = AddTable(model, "dbo", "OrderLines", "LineNo", "OrderId", "ProductCode", "Price", "Note", "Created", "Shape", "Version");
        // Store types line up with the columns by index: LineNo smallint, OrderId int, ProductCode
        // varchar(20), Price decimal(10,2), Note nvarchar(max), Created datetime, Shape geography
        // and Version rowversion.
        string[] storeTypes = ["smallint", "int", "varchar(20)", "decimal(10,2)", "nvarchar(max)", "datetime", "geography", "rowversion"];
        for (var i = 0; i < storeTypes.Length; i++)
        {
            lines.Columns[i].StoreType = storeTypes[i];
        }

        orders.Columns[0].ValueGenerated = ValueGenerated.OnAdd;
        lines.Columns[3].IsNullable = lines.Columns[4].IsNullable = true;
        lines.Columns[7].ValueGenerated = ValueGenerated.OnAddOrUpdate;
        // OrderId is inserted before LineNo, so key order (OrderId, LineNo) differs from column
        // order, which the later assertion relies on.
        lines.PrimaryKey!.Columns.Insert(0, lines.Columns[1]);
        AddForeignKey(lines, orders, "OrderId");
        AddForeignKey(lines, orders, "ProductCode");
        var typeMappingSource = DatabaseModelProvider.TypeMappingSource;

        Assert.Equal(["Id Other int"], orders.GetColumnsInformation(typeMappingSource).Select(c => $"{c.Column.Name} {c.Rank} {c.FullClrTypeName}"));
        // The list follows column order, and the geography column Shape is absent from it. Key
        // columns rank as primary-key parts even when also used in a foreign key, ProductCode
        // ranks as external, and the rest rank Other. Nullable Note gives string?, and the last
        // field is True only for varchar(20), datetime and rowversion.
        Assert.Equal(
        [
            "LineNo PrimaryKeyPartOfIndexWithHighCardinality short short   False",
            "OrderId PrimaryKeyPartOfIndexWithHighCardinality int int   False",
            "ProductCode ExternalPartOfIndexWithHighCardinality string string 20  True",
            "Price Other decimal decimal? 10 2 False",
            "Note Other string string?   False",
            "Created Other DateTime DateTime   True",
            "Version Other byte[] byte[]   True",
        ], lines.GetColumnsInformation(typeMappingSource).Select(c =>
            $"{c.Column.Name} {c.Rank} {c.ClrTypeName} {c.FullClrTypeName} {c.Column.GetMaxLength()} {c.Column.GetPrecision()} {c.Column.RequiresHasColumnType(c.Column.GetClrType())}"));
        // GetBaseStoreType drops the parenthesized facets, so "decimal(10,2)" gives "decimal", and
        // "money" is unchanged.
        Assert.Equal(["decimal", "money"], new[] { "decimal(10,2)", "money" }.Select(s => new DatabaseColumn { Name = "c", StoreType = s }.GetBaseStoreType()));
        Assert.Equal([typeof(decimal), typeof(byte[]), typeof(short)], new[] { "money", "varbinary(max)", "smallint" }.Select(s => new DatabaseColumn { Name = "c", StoreType = s }.GetClrType()));

        // The key fields come in key order, not column order, and a table without a key yields an
        // empty result instead of an exception.
        Assert.Equal(["OrderId:int", "LineNo:short"], lines.GetPrimaryKeyFieldsWithClrTypeName(typeMappingSource).Select(p => $"{p.Key}:{p.Value}"));
        Assert.Empty(new DatabaseTable { Name = "Log" }.GetPrimaryKeyFieldsWithClrTypeName(typeMappingSource));
    }

    /// <summary>
    /// Orders has two foreign keys to Addresses, so the dependent navigations are named from the
    /// columns without "Id" and the principal collections become Orders and Orders2. The composite
    /// Shipments key uses the "Dm"-prefixed singular table name, DmOrderLine. The self-reference
    /// gives Manager and Employees.
    /// </summary>
    [Theory]
    [InlineData(SchemaOption.DefaultForProvider)]
    [InlineData(SchemaOption.PrefixOtherSchemaNames)]
    public void Relationships_NameUniqueNavigations_ForGeneratedTablesOnly(SchemaOption schemaOption)
    {
        var model = new DatabaseModel();
        var regions = AddTable(model, "Sales", "Regions", "Id");
        var customers = AddTable(model, "dbo", "Customers", "Id", "RegionId");
        var addresses = AddTable(model, "dbo", "Addresses", "Id");
        var orders = AddTable(model, "dbo", "Orders", "Id", "CustomerId", "BillingAddressId", "ShippingAddressId");
        var lines = AddTable(model, "dbo", "OrderLines", "OrderId", "LineNo");
        var shipments = AddTable(model, "dbo", "Shipments", "Id", "OrderId", "LineNo");
        var employees = AddTable(model, "dbo", "Employees", "Id", "ManagerId");
        AddForeignKey(customers, regions, "RegionId");
        AddForeignKey(orders, customers, "CustomerId");
        AddForeignKey(orders, addresses, "BillingAddressId");
        AddForeignKey(orders, addresses, "ShippingAddressId");
        AddForeignKey(shipments, lines, "OrderId", "LineNo");
        AddForeignKey(employees, employees, "ManagerId");

        var index = RelationshipIndex.Build(model, true, schemaOption, "Dm", null, null, "Entity");

        // Formats a relationship as "Dependent.Navigation -> Principal.Navigation (key columns)"
        // so whole lists compare in one assertion.
        static string Describe(Relationship r)
            => $"{r.DependentTypeName}.{r.DependentNavigationName} -> {r.PrincipalTypeName}.{r.PrincipalNavigationName} ({string.Join(",", r.ForeignKeyColumnNames)})";
        Assert.Equal(
        [
            "OrderEntity.Customer -> CustomerEntity.Orders (CustomerId)",
            "OrderEntity.BillingAddress -> AddressEntity.Orders (BillingAddressId)",
            "OrderEntity.ShippingAddress -> AddressEntity.Orders2 (ShippingAddressId)",
        ], index.ReferencesByDependent[orders.GetIdentifier()].Select(Describe));
        Assert.Equal(["ShipmentEntity.DmOrderLine -> OrderLineEntity.Shipments (OrderId,LineNo)"], index.ReferencesByDependent[shipments.GetIdentifier()].Select(Describe));
        Assert.Equal(["EmployeeEntity.Manager -> EmployeeEntity.Employees (ManagerId)"], index.CollectionsByPrincipal[employees.GetIdentifier()].Select(Describe));
        Assert.Equal(["Orders", "Orders2"], index.CollectionsByPrincipal[addresses.GetIdentifier()].Select(r => r.PrincipalNavigationName));
        // The Customers-to-Regions link crosses into the Sales schema. Under DefaultForProvider it
        // yields no reference entry for Customers, and under PrefixOtherSchemaNames it does, with
        // the principal type SalesRegionEntity.
        if (schemaOption == SchemaOption.DefaultForProvider)
        {
            Assert.False(index.ReferencesByDependent.ContainsKey(customers.GetIdentifier()));
        }
        else
        {
            Assert.Equal(["CustomerEntity.Region -> SalesRegionEntity.Customers (RegionId)"], index.ReferencesByDependent[customers.GetIdentifier()].Select(Describe));
        }

        // The result is (dependents, principals). Orders has no dependents, since Shipments
        // references OrderLines, and Addresses appears once among its principals despite its two
        // foreign keys.
        var (dependentTables, principalTables) = model.GetLinkedTables(orders);
        Assert.Empty(dependentTables);
        Assert.Equal([customers, addresses], principalTables);
        Assert.Equal([orders], model.GetLinkedTables(addresses).dependentTables);
    }
}
