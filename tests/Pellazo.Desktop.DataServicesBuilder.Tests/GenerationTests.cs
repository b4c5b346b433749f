/*
 * Checks the code generator end to end and template by template. Helpers build an in-memory
 * scaffolding DatabaseModel of a small shop and a Project with fixed naming settings. Tests then
 * either run the plug-in's GenerateCommand through a PluginHost, which writes files to a temporary
 * folder, or call DataObjectRenderer.Render for one ObjectType and table and get the text back.
 * Each generated text is parsed with Roslyn and must have no syntax errors, and chosen lines are
 * matched verbatim, so a change to a template's wording or spacing can break these assertions.
 */
using DiagnosticSeverity = Microsoft.CodeAnalysis.DiagnosticSeverity;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Builder;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Logic;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.ViewModels;
using Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

namespace Pellazo.Desktop.DataServicesBuilder.Tests;

public class GenerationTests
{
    /// <summary>
    /// These are the 16 object types the tests expect per table. RestClient and RestClients are in
    /// the list although their paths hold no table name, so the generation test's Customers copies
    /// of those two collapse into the Orders ones under Distinct.
    /// </summary>
    private static readonly ObjectType[] TableObjectTypes =
    [
        ObjectType.ApiController, ObjectType.IObjectCommands, ObjectType.IObjectEntityFactory, ObjectType.IObjectQueries,
        ObjectType.ObjectApiClient, ObjectType.ObjectCommands, ObjectType.ObjectDto, ObjectType.ObjectEntity,
        ObjectType.ObjectEntityConfiguration, ObjectType.ObjectEntityFactory, ObjectType.ObjectFilter, ObjectType.ObjectMapper,
        ObjectType.ObjectModel, ObjectType.ObjectQueries, ObjectType.RestClient, ObjectType.RestClients,
    ];

    /// <summary>Columns as "Name storeType" or "Name storeType?" (nullable), separated by ';'; the first keyCount form the key.</summary>
    private static DatabaseTable AddTable(DatabaseModel model, string name, string columns, int keyCount)
    {
        var table = new DatabaseTable { Database = model, Schema = "dbo", Name = name };
        foreach (var column in columns.Split(';'))
        {
            // Only the first two space-separated parts are read, so a store type must not contain
            // a space. A trailing '?' sets IsNullable and is stripped from StoreType: "Email
            // nvarchar(200)?" gives a nullable nvarchar(200).
            var (columnName, storeType) = (column.Split(' ')[0], column.Split(' ')[1]);
            table.Columns.Add(new DatabaseColumn { Table = table, Name = columnName, StoreType = storeType.TrimEnd('?'), IsNullable = storeType.EndsWith('?') });
        }

        // keyCount 0 leaves PrimaryKey null, which makes a keyless table. Otherwise the key takes
        // the first keyCount columns in column order, so keyCount 2 on Orders gives (CustomerId,
        // Number). The loop runs only when keyCount is at least 2, so the null-forgiving access
        // always has a key.
        if (keyCount > 0)
            table.PrimaryKey = new DatabasePrimaryKey { Table = table, Name = "PK_" + name, Columns = { table.Columns[0] } };
        for (var i = 1; i < keyCount; i++)
            table.PrimaryKey!.Columns.Add(table.Columns[i]);
        model.Tables.Add(table);
        return table;
    }

    /// <summary>
    /// Customers has a generated Id and a nullable Email. Orders has the composite key (CustomerId,
    /// Number), where Number is smallint, so the key mixes int and short. A cascading foreign key
    /// runs from CustomerId to Customers.Id, which the generation test expects as the Customer and
    /// Orders navigations and DeleteBehavior.Cascade.
    /// </summary>
    private static DatabaseModel CreateShopModel()
    {
        var model = new DatabaseModel { DatabaseName = "ShopDb", DefaultSchema = "dbo" };
        var customers = AddTable(model, "Customers", "Id int;Name nvarchar(100);Email nvarchar(200)?", 1);
        customers.Columns[0].ValueGenerated = ValueGenerated.OnAdd;
        var orders = AddTable(model, "Orders", "CustomerId int;Number smallint;Placed datetime2;Note nvarchar(200)?", 2);
        orders.ForeignKeys.Add(new DatabaseForeignKey
        {
            Table = orders, Name = "FK_Orders_Customers", PrincipalTable = customers,
            Columns = { orders.Columns[0] }, PrincipalColumns = { customers.Columns[0] }, OnDelete = ReferentialAction.Cascade,
        });
        return model;
    }

    /// <summary>
    /// These settings fix the expected paths and names. The alias "Shop" becomes a folder and
    /// namespace segment because IncludeDatabaseNameInNamespace is set, and "Acme" is the root
    /// namespace. Pluralized table names give singular types such as Order, and the suffixes give
    /// OrderEntity and OrderDto.
    /// </summary>
    private static Project CreateProject(string outputDirectory)
    {
        var project = new Project { Name = "Shop project" };
        project.OutputSettings.OutputDirectory = outputDirectory;
        project.OutputSettings.RootNamespace = "Acme";
        project.DatabaseSettings.ConnectionString = "Server=127.0.0.1;Database=ShopDb";
        project.DatabaseSettings.DatabaseName = "ShopDb";
        project.DatabaseSettings.DatabaseNameAlias = "Shop";
        project.Options.IncludeDatabaseNameInNamespace = true;
        project.Options.TableNamesArePluralized = true;
        project.AdvancedSettings.EntityTypeNameSuffix = "Entity";
        project.AdvancedSettings.DtoTypeNameSuffix = "Dto";
        return project;
    }

    /// <summary>
    /// Renders one template to a string without writing files, building a fresh project for each
    /// call. The RelationshipIndex covers the whole model with the suffix "Entity", the same as the
    /// project's, so navigation types such as CustomerEntity match the entity names.
    /// </summary>
    private static string Render(ObjectType type, DatabaseModel model, DatabaseTable? table, string interfacePrefix = "I")
    {
        var project = CreateProject("out");
        project.AdvancedSettings.InterfacePrefix = interfacePrefix;
        var index = RelationshipIndex.Build(model, true, SchemaOption.DefaultForProvider, null, null, null, "Entity");
        var renderer = new DataObjectRenderer(project, new NamespaceHelper(project), new FilenameHelper(project));
        return renderer.Render(type, new DatabaseModelAndTypeMapping(model, DatabaseModelProvider.TypeMappingSource), table, index);
    }

    /// <summary>
    /// Only parsing is checked, not binding, so the code may name types that exist nowhere here,
    /// and warnings are ignored. On failure the message lists each error prefixed with name and
    /// then the whole code, so the output can be read from the test log.
    /// </summary>
    private static CompilationUnitSyntax ParseWithoutErrors(string code, string name)
    {
        var tree = CSharpSyntaxTree.ParseText(code);
        var errors = tree.GetDiagnostics().Where(d => d.Severity == DiagnosticSeverity.Error).Select(d => $"{name}: {d}");
        Assert.True(!errors.Any(), string.Join(Environment.NewLine, errors) + Environment.NewLine + code);
        return tree.GetCompilationUnitRoot();
    }

    [Fact]
    public async Task Generation_WritesEveryObjectTypeAsNamedAndNamespaced_AndTheFilesParse()
    {
        using var host = new PluginHost();
        var output = Path.Combine(host.Folder, "out");
        host.Get<ProjectStore>().CurrentProfile = CreateProject(output);
        var model = CreateShopModel();
        // The migrations history table is added so the test can show that it produces nothing: it
        // is absent from the 37 expected files and from ShopDbContext.
        AddTable(model, "__EFMigrationsHistory", "MigrationId nvarchar(150);ProductVersion nvarchar(32)", 1);
        using var source = new TestDatabaseModelSource(model);
        var generation = host.Get<GenerationPageViewModel>();

        await generation.GenerateCommand.ExecuteAsync(null);

        // Paths for the Orders table; namespaces follow the folders under RootNamespace "Acme".
        var expected = new Dictionary<ObjectType, string>
        {
            [ObjectType.ApiStrings] = "Application/Common/Shop/ApiStrings.cs",
            [ObjectType.DbContext] = "Infrastructure/Shop/Persistence/ShopDbContext.cs",
            [ObjectType.IDbContext] = "Infrastructure/Shop/Abstractions/Persistence/IShopDbContext.cs",
            [ObjectType.Queries] = "Application/Features/Shop/Queries.cs",
            [ObjectType.Commands] = "Application/Features/Shop/Commands.cs",
            [ObjectType.ApplicationServiceCollectionExtensions] = "Application/Common/Shop/ApplicationServiceCollectionExtensions.cs",
            [ObjectType.InfrastructureServiceCollectionExtensions] = "Infrastructure/Shop/InfrastructureServiceCollectionExtensions.cs",
            [ObjectType.ApiController] = "Host/Api/Shop/Controllers/OrdersController.cs",
            [ObjectType.IObjectCommands] = "Application/Features/Shop/Orders/IOrderCommands.cs",
            [ObjectType.IObjectEntityFactory] = "Infrastructure/Shop/Persistence/Orders/IOrderEntityFactory.cs",
            [ObjectType.IObjectQueries] = "Application/Features/Shop/Orders/IOrderQueries.cs",
            [ObjectType.ObjectApiClient] = "Integration/Api/Shop/Rest/OrdersClient.cs",
            [ObjectType.ObjectCommands] = "Application/Features/Shop/Orders/OrderCommands.cs",
            [ObjectType.ObjectDto] = "Contracts/Shop/Models/OrderDto.cs",
            [ObjectType.ObjectEntity] = "Infrastructure/Shop/Persistence/Orders/OrderEntity.cs",
            [ObjectType.ObjectEntityConfiguration] = "Infrastructure/Shop/Persistence/Orders/OrderEntityConfiguration.cs",
            [ObjectType.ObjectEntityFactory] = "Infrastructure/Shop/Persistence/Orders/OrderEntityFactory.cs",
            [ObjectType.ObjectFilter] = "Application/Features/Shop/Orders/OrderFilter.cs",
            [ObjectType.ObjectMapper] = "Infrastructure/Shop/Persistence/Orders/OrderMapper.cs",
            [ObjectType.ObjectModel] = "Domain/Shop/Models/Order.cs",
            [ObjectType.ObjectQueries] = "Application/Features/Shop/Orders/OrderQueries.cs",
            [ObjectType.RestClient] = "Integration/Api/Rest/RestClientShop.cs",
            [ObjectType.RestClients] = "Integration/Api/Rest/RestClients.cs",
        };
        // Every ObjectType member must have an expected path, so a new enum value fails here until
        // the map gets an entry for it.
        Assert.Equal(Enum.GetValues<ObjectType>().Order(), expected.Keys.Order());
        // The expected list is the 23 mapped paths plus a Customers copy of each per-table path,
        // made by replacing "Order" with "Customer": ".../Orders/OrderEntity.cs" becomes
        // ".../Customers/CustomerEntity.cs". The replace leaves the two rest-client paths
        // unchanged, and Distinct drops them, giving 23 + 16 − 2 = 37.
        var files = expected.Values.Concat(TableObjectTypes.Select(t => expected[t].Replace("Order", "Customer")))
            .Select(p => p.Replace('/', Path.DirectorySeparatorChar)).Distinct().Order();
        Assert.Equal(files, generation.WrittenFiles.Order());
        // ProgressMaximum must be 2 × 16 + 7 = 39, which is two more than the 37 distinct files.
        Assert.Equal((37, 2.0 * TableObjectTypes.Length + 7), (generation.WrittenFiles.Count, generation.ProgressMaximum));

        // Keys go back to '/' separators so the expected paths work as lookup keys on every
        // platform.
        var text = generation.WrittenFiles.ToDictionary(f => f.Replace(Path.DirectorySeparatorChar, '/'), f => File.ReadAllText(Path.Combine(output, f)));
        foreach (var (file, code) in text)
        {
            // Each file needs exactly one file-scoped namespace: "Acme." plus its folder with
            // dots. For example, "Infrastructure/Shop/Persistence/ShopDbContext.cs" must declare
            // Acme.Infrastructure.Shop.Persistence.
            var @namespace = Assert.Single(ParseWithoutErrors(code, file).Members.OfType<FileScopedNamespaceDeclarationSyntax>());
            Assert.Equal("Acme." + Path.GetDirectoryName(file)!.Replace('/', '.'), @namespace.Name.ToString());
        }

        Assert.Contains("public partial class ShopDbContext(DbContextOptions<ShopDbContext> options) : DbContext(options), IShopDbContext", text[expected[ObjectType.DbContext]]);
        Assert.Contains("using Acme.Infrastructure.Shop.Persistence.Customers;", text[expected[ObjectType.DbContext]]);
        Assert.Contains("public virtual DbSet<OrderEntity> Orders { get; set; }", text[expected[ObjectType.DbContext]]);
        Assert.DoesNotContain("MigrationsHistory", text[expected[ObjectType.DbContext]]);
        Assert.Contains("public const string Customers = \"api/customers\";", text[expected[ObjectType.ApiStrings]]);
        Assert.Contains("public static IServiceCollection AddShopInfrastructure(", text[expected[ObjectType.InfrastructureServiceCollectionExtensions]]);
        Assert.Contains("public CustomersClient Customers { get; } = new(httpClient);", text[expected[ObjectType.RestClient]]);
        // The composite key routes as camel-cased segments in key order. The int CustomerId gets
        // the :int constraint, while the short Number gets none.
        Assert.Contains("[HttpPut(\"{customerId:int}/{number}\")]", text[expected[ObjectType.ApiController]]);
        Assert.Contains("CreatedAtAction(nameof(Get), new { customerId = result.CustomerId, number = result.Number }", text[expected[ObjectType.ApiController]]);
        Assert.Contains("if (customerId != dto.CustomerId || number != dto.Number)", text[expected[ObjectType.ApiController]]);
        Assert.Contains("$\"{dto.CustomerId}/{dto.Number}\"", text[expected[ObjectType.ObjectApiClient]]);
        // The literal contains "\n", so the template's line breaks must be LF on every platform.
        Assert.Contains("public partial interface IOrderQueries\n    : IModelQueries2<DM.Order, int, short>", text[expected[ObjectType.IObjectQueries]]);
        // DefaultSort is the key column names, lower-cased and joined by a comma.
        Assert.Contains("public const string DefaultSort = \"customerid,number\";", text[expected[ObjectType.ObjectQueries]]);
        Assert.Contains(".ApplyNumericFilter(e => e.Number, filter.Number)", text[expected[ObjectType.ObjectQueries]]);
        Assert.Contains("public DateTimeFilter? Placed { get; init; }", text[expected[ObjectType.ObjectFilter]]);
        Assert.Contains("public sealed partial class OrderFilter : QueryFilterBase", text[expected[ObjectType.ObjectFilter]]);
        Assert.Contains("public string? Note { get; set; }", text[expected[ObjectType.ObjectDto]]);
        Assert.Contains("public virtual CustomerEntity? Customer { get; set; }", text[expected[ObjectType.ObjectEntity]]);
        Assert.Contains("public virtual ICollection<OrderEntity> Orders { get; set; } = [];", text[expected[ObjectType.ObjectEntity].Replace("Order", "Customer")]);
        Assert.Contains("OrderEntity Create(int customerId, short number);", text[expected[ObjectType.IObjectEntityFactory]]);
        Assert.Contains("public override CustomerEntity Create() => new();", text[expected[ObjectType.ObjectEntityFactory].Replace("Order", "Customer")]);
        var configuration = text[expected[ObjectType.ObjectEntityConfiguration]];
        Assert.Contains("builder.ToTable(\"Orders\", \"dbo\");", configuration);
        Assert.Contains("builder.HasKey(e => new { e.CustomerId, e.Number });", configuration);
        Assert.Contains("builder.Property(e => e.Note)", configuration);
        Assert.Contains("builder.HasOne(e => e.Customer).WithMany(e => e.Orders).HasForeignKey(e => new { e.CustomerId }).OnDelete(DeleteBehavior.Cascade);", configuration);
    }

    /// <summary>
    /// A custom prefix replaces "I" in interface names and also where templates refer to
    /// interfaces, as OrderCommands taking a ContractShopDbContext shows.
    /// </summary>
    [Fact]
    public void Templates_NameInterfacesWithTheInterfacePrefix()
    {
        var model = CreateShopModel();
        var orders = model.Tables[1];

        Assert.Contains("public partial interface ContractOrderCommands", Render(ObjectType.IObjectCommands, model, orders, "Contract"));
        Assert.Contains("public partial class OrderCommands(ContractShopDbContext dbContext)", Render(ObjectType.ObjectCommands, model, orders, "Contract"));
    }

    /// <summary>
    /// 99 is not a declared ObjectType, so the template name comes from the number and the message
    /// must name '99.uwt'.
    /// </summary>
    [Fact]
    public void Render_UnknownObjectType_FindsNoTemplate()
    {
        var model = CreateShopModel();

        var error = Assert.Throws<FileNotFoundException>(() => Render((ObjectType)99, model, null));

        Assert.Contains("'99.uwt'", error.Message);
    }

    /// <summary>
    /// Literal defaults must come out as C# source. In say "hi"\ both the quotes and the backslash
    /// are escaped, false and 42 appear as they are, and bit also expects IsRequired() before the
    /// default. DefaultValueSql is written as text inside a string literal, so the backslash in
    /// (N'a\b') is doubled.
    /// </summary>
    [Theory]
    [InlineData("bit", false, null, ".IsRequired().HasDefaultValue(false);")]
    [InlineData("nvarchar(20)", "say \"hi\"\\", null, ".HasMaxLength(20).HasDefaultValue(\"say \\\"hi\\\"\\\\\");")]
    [InlineData("int", 42, null, ".HasDefaultValue(42);")]
    [InlineData("datetime2", null, "(getdate())", ".HasDefaultValueSql(\"(getdate())\");")]
    [InlineData("nvarchar(20)", null, "(N'a\\b')", ".HasDefaultValueSql(\"(N'a\\\\b')\");")]
    public void BuilderPropertyDeclarations_WriteDefaultValuesAsCSharp(string storeType, object? defaultValue, string? defaultValueSql, string expected)
    {
        var model = new DatabaseModel();
        var table = AddTable(model, "Settings", $"Id int;Value {storeType}", 1);
        table.Columns[1].DefaultValue = defaultValue;
        table.Columns[1].DefaultValueSql = defaultValueSql;

        var code = Render(ObjectType.ObjectEntityConfiguration, model, table);

        // The Value property's builder chain must end on the one line containing "e.Value)".
        // Single throws if no line or several lines match.
        var statement = code.Split('\n').Single(l => l.Contains("e.Value)")).Trim();
        Assert.EndsWith(expected, statement);
        ParseWithoutErrors(code, storeType);
    }

    /// <summary>
    /// With no key, every per-table template must still parse and leave out key-based members. The
    /// configuration calls HasNoKey, the factory has only a parameterless Create, the commands
    /// interface has no base list, and the controller has no Delete.
    /// </summary>
    [Fact]
    public void Templates_OfAKeylessTable_LeaveOutKeyMembers_AndParse()
    {
        var model = new DatabaseModel();
        var table = AddTable(model, "AuditLog", "Message nvarchar(max);Logged datetime2?", 0);

        var code = TableObjectTypes.ToDictionary(t => t, t => Render(t, model, table));

        foreach (var (type, text) in code)
            ParseWithoutErrors(text, type.ToString());
        Assert.Contains("builder.HasNoKey();", code[ObjectType.ObjectEntityConfiguration]);
        Assert.Contains("public override AuditLogEntity Create() => new();", code[ObjectType.ObjectEntityFactory]);
        Assert.Contains("public partial interface IAuditLogCommands\n{", code[ObjectType.IObjectCommands]);
        Assert.DoesNotContain("Delete", code[ObjectType.ApiController]);
    }

    /// <summary>
    /// Only uniqueidentifier, bigint and datetime2 keys get route constraints (guid, long,
    /// datetime), while nvarchar and tinyint keys route as a plain {id}. The key column Id becomes
    /// the parameter id.
    /// </summary>
    [Theory]
    [InlineData("uniqueidentifier", "{id:guid}")]
    [InlineData("bigint", "{id:long}")]
    [InlineData("datetime2", "{id:datetime}")]
    [InlineData("nvarchar(10)", "{id}")]
    [InlineData("tinyint", "{id}")]
    public void ApiController_RoutesKeysWithValidConstraintsOnly(string storeType, string expected)
    {
        var model = new DatabaseModel();
        var table = AddTable(model, "Items", $"Id {storeType};Name nvarchar(50)", 1);

        var code = Render(ObjectType.ApiController, model, table);

        Assert.Contains($"[HttpDelete(\"{expected}\")]", code);
    }
}
