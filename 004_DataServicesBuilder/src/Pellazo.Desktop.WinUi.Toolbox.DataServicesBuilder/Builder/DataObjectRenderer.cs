/*
 * Renders one generated source artifact from an embedded `.uwt` template. The template is chosen
 * by object type and optional table, loaded from this assembly's manifest resources and run
 * through `TemplateEngine` with a context of symbols and callable functions. `Render` fills that
 * context in two layers. For a given table it registers lambdas that capture precomputed names,
 * primary keys, column information, linked tables and relationships. It then always registers
 * model-wide name lists and database-level symbols. Most helpers return C# code fragments built
 * with `StringBuilder`: they append a separator after every item and then cut the trailing
 * separator off. Naming choices come from the `Project` settings read at call time.
 */
using System.Globalization;
using System.Reflection;
using System.Text;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;
using Pellazo.Common.Conversion;
using Pellazo.Common.Templating;
using Pellazo.Common.Text;
using Pellazo.EntityFrameworkCore.Scaffolding.Metadata;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Builder;

/// <summary>
/// Keeps no state between renders: every `Render` call builds a new context and template engine,
/// and the fields are only read.
/// </summary>
internal sealed class DataObjectRenderer
{
    /// <summary>
    /// Assembly that defines this class; its manifest resource names are searched for the template
    /// files.
    /// </summary>
    private readonly Assembly _assembly;
    private readonly FilenameHelper _filenameHelper;
    private readonly NamespaceHelper _namespaceHelper;
    private readonly Project _project;

    public DataObjectRenderer(Project Project, NamespaceHelper NamespaceHelper, FilenameHelper FilenameHelper)
    {
        _project = Project;
        _namespaceHelper = NamespaceHelper;
        _filenameHelper = FilenameHelper;
        _assembly = typeof(DataObjectRenderer).Assembly;
    }

    /// <summary>
    /// A null table means a model-wide artifact. In that case none of the table-specific symbols or
    /// functions are registered, only the enum table, `GetNamespace`, the model-wide name lists,
    /// `ToCamelCase` and the database symbols.
    /// </summary>
    public string Render(ObjectType type, DatabaseModelAndTypeMapping modelAndMapping, DatabaseTable? table, RelationshipIndex relationshipIndex)
    {
        // Build template context.
        var context = new TemplateRenderContext();
        context.AddEnumTable<ObjectType>(nameof(ObjectType));
        context.AddFunction<ObjectType, string>("GetNamespace", GetNamespace);
        if (table != null)
        {
            var dbSetName = GetDbSetName(table);
            var modelName = GetModelName(table);
            // Primary keys arrive as a column-name to CLR-type-name map, and the `GetPk*` helpers
            // emit them in that map's enumeration order.
            var primaryKeys = table.GetPrimaryKeyFieldsWithClrTypeName(modelAndMapping.TypeMappingSource);
            var columnsInformation = table.GetColumnsInformation(modelAndMapping.TypeMappingSource);
            var linkedTables = modelAndMapping.DatabaseModel.GetLinkedTables(table);
            // `TryGetValue` leaves `references` (and `collections` below) null when the table has
            // no entry. The navigation generators turn null into an empty sequence, so tables
            // without relationships still render.
            relationshipIndex.ReferencesByDependent.TryGetValue(table.GetIdentifier(), out var references);
            relationshipIndex.CollectionsByPrincipal.TryGetValue(table.GetIdentifier(), out var collections);
            context.Symbols["TableName"] = table.Name;
            // A table without a schema is written with the schema "dbo".
            context.Symbols["SchemaName"] = table.Schema ?? "dbo";
            // The template passes an `ObjectType` as the first argument, and any other value fails
            // the cast. The DbSet name serves as the object name, so per-table namespaces are
            // keyed by it.
            context.Functions["GetObjectNamespace"] = p => GetObjectNamespace((ObjectType) p[0], dbSetName);
            context.Functions["GetDbSetName"] = _ => dbSetName;
            context.Functions["GetDtoName"] = _ => GetDtoName(table);
            context.Functions["GetModelName"] = _ => modelName;
            context.Functions["GetEntityName"] = _ => GetEntityName(table);
            context.Functions["GetFilterName"] = _ => GetFilterName(table);
            context.Functions["GetPkListAsSelector"] = _ => GetPkListAsSelector(primaryKeys);
            context.Functions["GetPkListAsAnonymousType"] = _ => GetPkListAsAnonymousType(primaryKeys);
            context.Functions["GetPkListForHttpAction"] = _ => GetPkListForHttpAction(primaryKeys);
            context.Functions["GetPkListAsParameterList"] = _ => GetPkListAsParameterList(primaryKeys);
            // The argument is cast to string and used as a member-access prefix; a null argument
            // makes the helper fall back to camel-cased parameter names.
            context.Functions["GetPkListAsParameters"] = p => GetPkListAsParameters(primaryKeys, (string) p[0]);
            context.Functions["GetPkListAsDtoCheck"] = _ => GetPkListAsDtoCheck(primaryKeys);
            context.Functions["GetPkListAsRoute"] = p => GetPkListAsRoute(primaryKeys, (string) p[0]);
            context.Functions["GetPkTypeList"] = _ => GetPkTypeList(primaryKeys);
            context.Functions["GetPkDefaultSortList"] = _ => GetPkDefaultSortList(primaryKeys);
            context.Functions["GetIModelCommandsName"] = _ => GetIModelCommandsName(primaryKeys);
            context.Functions["GetModelCommandsName"] = _ => GetModelCommandsName(primaryKeys);
            context.Functions["GetIModelQueriesName"] = _ => GetIModelQueriesName(modelName, primaryKeys);
            context.Functions["GetModelQueriesName"] = _ => GetModelQueriesName(primaryKeys);
            context.Functions["GetFactoryDeclarations"] = _ => GetFactoryDeclarations(table, columnsInformation);
            context.Functions["GetFactoryImplementations"] = _ => GetFactoryImplementations(table, columnsInformation);
            context.Functions["GetDtoProperties"] = _ => GetDtoProperties(columnsInformation);
            context.Functions["GetLinkedEntityTypesNamespaces"] = _ => GetLinkedEntityTypesNamespaces(linkedTables);
            context.Functions["GetReferenceNavigationDeclarations"] = _ => GetReferenceNavigationDeclarations(references);
            context.Functions["GetCollectionNavigationDeclarations"] = _ => GetCollectionNavigationDeclarations(collections);
            context.Functions["GetBuilderPropertyDeclarations"] = _ => GetBuilderPropertyDeclarations(columnsInformation);
            context.Functions["GetBuilderIndexDeclarations"] = _ => GetBuilderIndexDeclarations(columnsInformation);
            context.Functions["GetBuilderForeignKeyDeclarations"] = _ => GetBuilderForeignKeyDeclarations(table, relationshipIndex);
            context.Functions["GetFilterDeclarations"] = _ => GetFilterDeclarations(columnsInformation);
            context.Functions["GetFilterImplementations"] = _ => GetFilterImplementations(columnsInformation);
        }
        // These lambdas run over every table in the model and are registered whether or not a
        // table was given.
        context.Functions["GetDbSetNames"] = _ => GetDbSetNames(modelAndMapping.DatabaseModel);
        context.Functions["GetModelNames"] = _ => GetModelNames(modelAndMapping.DatabaseModel);
        context.Functions["GetEntityNames"] = _ => GetEntityNames(modelAndMapping.DatabaseModel);
        context.Functions["GetEntityAndDbSetNames"] = _ => GetEntityAndDbSetNames(modelAndMapping.DatabaseModel);
        context.Functions["ToCamelCase"] = p => ToCamelCase((string) p[0]);
        var databaseName = _project.GetDatabaseName();
        context.Symbols["DatabaseName"] = databaseName;
        // The context name is the database name with "DbContext" appended, e.g. "Sales" becomes
        // "SalesDbContext".
        context.Symbols["DbContextName"] = databaseName + "DbContext";
        context.Symbols["InterfacePrefix"] = _project.AdvancedSettings.InterfacePrefix;

        // Render template.
        var templateEngine = new TemplateEngine();
        // The template is resolved only after the context is complete; a missing or ambiguous
        // resource throws here, before any rendering starts.
        var template = GetTemplateContent(type, table);
        return templateEngine.Render(template, context);
    }

    /// <summary>
    /// Asks `FilenameHelper` for the output file name and swaps its extension for `.uwt`, so
    /// "Customer.cs" becomes "Customer.uwt". The matching resource is the one whose name ends with
    /// "." plus that file name, ignoring case, because manifest resource names carry a dotted
    /// namespace prefix. `SingleOrDefault` throws `InvalidOperationException` if two resources
    /// share that suffix, and no match throws `FileNotFoundException`.
    /// </summary>
    private string GetTemplateContent(ObjectType type, DatabaseTable? table)
    {
        // Look for template file with right name.
        var filename = _filenameHelper.GetFilename(type, table, true);
        filename = Path.ChangeExtension(filename, ".uwt");
        var resourceName =
            _assembly.GetManifestResourceNames()
                .SingleOrDefault(n => n.EndsWith("." + filename, StringComparison.OrdinalIgnoreCase)) ??
            throw new FileNotFoundException($"Could not find template resource '{filename}'.");

        // Have we a stream for the given file url?
        using var stream = _assembly.GetManifestResourceStream(resourceName) ?? throw new FileNotFoundException($"Resource stream '{filename}' could not be opened.");

        // Read and return template file structure.
        using var reader = new StreamReader(stream, Encoding.UTF8, true);
        return reader.ReadToEnd();
    }

    private string GetNamespace(ObjectType type)
    {
        return _namespaceHelper.GetNamespaceName(type, false);
    }

    /// <summary>
    /// Variant that also takes an object name; the per-table namespace lambda and the linked-entity
    /// usings both use it with a DbSet name.
    /// </summary>
    private string GetObjectNamespace(ObjectType type, string objectName)
    {
        return _namespaceHelper.GetNamespaceName(type, objectName, false);
    }

    /// <summary>
    /// Pluralization depends on whether the project says table names are already pluralized, and
    /// the schema option decides how the schema affects the name.
    /// </summary>
    private string GetDbSetName(DatabaseTable table)
    {
        return table.GetDbSetName(_project.Options.TableNamesArePluralized, _project.DatabaseSettings.SchemaOption);
    }

    private string GetDtoName(DatabaseTable table)
    {
        return table.GetDtoName(_project.AdvancedSettings.DtoTypeNamePrefix,
            _project.AdvancedSettings.DtoTypeNameSuffix, _project.DatabaseSettings.SchemaOption);
    }

    private string GetModelName(DatabaseTable table)
    {
        return table.GetObjectName(
            _project.AdvancedSettings.DomainModelTypeNamePrefix,
            _project.AdvancedSettings.DomainModelTypeNameSuffix, _project.DatabaseSettings.SchemaOption);
    }

    private string GetEntityName(DatabaseTable table)
    {
        return table.GetEntityTypeName(_project.AdvancedSettings.EntityTypeNamePrefix,
            _project.AdvancedSettings.EntityTypeNameSuffix, _project.DatabaseSettings.SchemaOption);
    }

    /// <summary>
    /// The filter name is built with the domain model prefix and suffix, not with settings of its
    /// own.
    /// </summary>
    private string GetFilterName(DatabaseTable table)
    {
        return table.GetFilterName(_project.AdvancedSettings.DomainModelTypeNamePrefix,
            _project.AdvancedSettings.DomainModelTypeNameSuffix, _project.DatabaseSettings.SchemaOption);
    }

    /// <summary>
    /// Builds the closed generic interface name whose arity is the key count and whose type
    /// arguments are the key CLR type names. For example, {Id: int} gives
    /// "IModelCommands1&lt;int&gt;" and {OrderId: int, LineNo: short} gives
    /// "IModelCommands2&lt;int, short&gt;". A keyless table yields an empty string.
    /// </summary>
    private static string GetIModelCommandsName(IReadOnlyDictionary<string, string> primaryKeys)
    {
        if (primaryKeys.Count == 0)
            return string.Empty;
        var sb = new StringBuilder();
        sb.Append($"IModelCommands{primaryKeys.Count}<");
        foreach (var p in primaryKeys.Values)
            sb.Append($"{p}, ");
        // Removes the ", " left after the last type argument.
        sb.Remove(sb.Length - 2, 2);
        sb.Append('>');
        return sb.ToString();
    }

    /// <summary>
    /// Has no empty check, so a keyless table yields "ModelCommands0".
    /// </summary>
    private static string GetModelCommandsName(IReadOnlyDictionary<string, string> primaryKeys)
    {
        return $"ModelCommands{primaryKeys.Count}";
    }

    /// <summary>
    /// Same scheme as the commands interface, with the model type as the first type argument under
    /// the "DM." qualifier. For example, model Customer with {Id: int} gives
    /// "IModelQueries1&lt;DM.Customer, int&gt;".
    /// </summary>
    private static string GetIModelQueriesName(string modelName, IReadOnlyDictionary<string, string> primaryKeys)
    {
        if (primaryKeys.Count == 0)
            return string.Empty;
        var sb = new StringBuilder();
        sb.Append($"IModelQueries{primaryKeys.Count}<DM.{modelName}, ");
        foreach (var p in primaryKeys.Values)
            sb.Append($"{p}, ");
        sb.Remove(sb.Length - 2, 2);
        sb.Append('>');
        return sb.ToString();
    }

    private static string GetModelQueriesName(IReadOnlyDictionary<string, string> primaryKeys)
    {
        return $"ModelQueries{primaryKeys.Count}";
    }

    private static string ToCamelCase(string value)
    {
        return value.ToCamelCase();
    }

    /// <summary>
    /// Lazy iterator: each enumeration by the template walks `model.Tables` again and recomputes
    /// the names.
    /// </summary>
    private IEnumerable<string> GetDbSetNames(DatabaseModel model)
    {
        foreach (var table in model.Tables)
            yield return GetDbSetName(table);
    }

    private IEnumerable<string> GetModelNames(DatabaseModel model)
    {
        foreach (var table in model.Tables)
            yield return GetModelName(table);
    }

    private IEnumerable<string> GetEntityNames(DatabaseModel model)
    {
        foreach (var table in model.Tables)
            yield return GetEntityName(table);
    }

    /// <summary>
    /// Maps entity name to DbSet name for every table; if two tables produce the same entity name,
    /// the later table's DbSet name overwrites the earlier one.
    /// </summary>
    private IReadOnlyDictionary<string, string> GetEntityAndDbSetNames(DatabaseModel model)
    {
        var result = new Dictionary<string, string>();
        foreach (var table in model.Tables)
            result[GetEntityName(table)] = GetDbSetName(table);
        return result;
    }

    /// <summary>
    /// Emits one auto-property per column in column order, using the full CLR type name and the
    /// column name unchanged.
    /// </summary>
    private static IReadOnlyList<string> GetDtoProperties(IReadOnlyList<ColumnInformation> columnsInformation)
    {
        var tableColumns = new List<string>();
        foreach (var row in columnsInformation)
        {
            var sb = new StringBuilder();
            sb.Append("public ");
            // Specify as required if column is not nullable.
            if (!row.Column.IsNullable)
                sb.Append("required ");
            sb.Append(row.FullClrTypeName + " ");
            sb.Append(row.Column.Name + " ");
            sb.Append("{ get; set; }");
            tableColumns.Add(sb.ToString());
        }

        return tableColumns;
    }

    /// <summary>
    /// Keeps only columns ranked at or below `ExternalPartOfIndexWithHighCardinality` and orders
    /// them by rank; `OrderBy` is stable, so equal ranks keep their column order. It emits one
    /// `Create` signature per prefix of that list, without an access modifier. Columns A, B, C give
    /// Create(a), Create(a, b) and Create(a, b, c), with camel-cased parameter names. No qualifying
    /// columns gives an empty list.
    /// </summary>
    private IReadOnlyList<string> GetFactoryDeclarations(DatabaseTable table, IReadOnlyList<ColumnInformation> columnsInformation)
    {
        var orderedColumnsInformation = columnsInformation
            .Where(r => r.Rank <= ColumnRank.ExternalPartOfIndexWithHighCardinality)
            .OrderBy(r => r.Rank)
            .ToArray();
        var declarations = new List<string>();
        var entityName = GetEntityName(table);
        for (var i = 0; i < orderedColumnsInformation.Length; ++i)
        {
            var sb = new StringBuilder();
            sb.Append(entityName);
            sb.Append(" Create(");
            for (var j = 0; j <= i; ++j)
            {
                var column = orderedColumnsInformation[j];
                sb.Append(column.FullClrTypeName);
                sb.Append(' ');
                sb.Append(column.Column.Name.ToCamelCase());
                sb.Append(", ");
            }

            // Drops the ", " after the last parameter; the list always has at least one parameter
            // here because the inner loop runs i + 1 times.
            sb = sb.Remove(sb.Length - 2, 2);
            sb.Append(");");
            declarations.Add(sb.ToString());
        }

        return declarations;
    }

    /// <summary>
    /// Uses the same column selection and order as the declarations so the signatures line up. The
    /// first entry is a parameterless override. Each following overload forwards to the longest one
    /// and fills the missing arguments with `default!`, and only the longest overload builds the
    /// entity with an object initializer. With columns A, B this gives: Create() =&gt;
    /// Create(default!, default!); Create(A a) =&gt; Create(a, default!); Create(A a, B b) followed
    /// by a line "\t=&gt; new() { A = a, B = b };".
    /// </summary>
    private IReadOnlyList<string> GetFactoryImplementations(DatabaseTable table, IReadOnlyList<ColumnInformation> columnsInformation)
    {
        var orderedColumnsInformation = columnsInformation
            .Where(r => r.Rank <= ColumnRank.ExternalPartOfIndexWithHighCardinality)
            .OrderBy(r => r.Rank)
            .ToArray();
        var declarations = new List<string>();
        var entityName = GetEntityName(table);

        // Implicit parameterless creation.
        var sb = new StringBuilder();
        sb.Append("public ");
        sb.Append("override ");
        sb.Append(entityName + " ");
        // With no selected columns there is no full overload to forward to, so the parameterless
        // version constructs the entity directly.
        if (orderedColumnsInformation.Length == 0)
        {
            sb.AppendLine("Create() => new();");
        }
        else
        {
            sb.Append("Create() => Create(");
            for (var i = 0; i < orderedColumnsInformation.Length; ++i)
                sb.Append("default!, ");
            sb = sb.Remove(sb.Length - 2, 2);
            sb.AppendLine(");");
        }

        declarations.Add(sb.ToString());

        // Parameterized creation.
        for (var i = 0; i < orderedColumnsInformation.Length; ++i)
        {
            sb = new StringBuilder();
            sb.Append("public ");
            sb.Append(entityName + " ");
            sb.Append("Create(");
            for (var j = 0; j <= i; ++j)
            {
                var column = orderedColumnsInformation[j];
                sb.Append(column.FullClrTypeName);
                sb.Append(' ');
                sb.Append(column.Column.Name.ToCamelCase());
                sb.Append(", ");
            }

            sb = sb.Remove(sb.Length - 2, 2);
            sb.Append(')');
            // Only the last iteration, the overload taking every selected column, sets the
            // properties. Its entry contains an embedded line break before the tab-indented
            // expression body.
            if (i == orderedColumnsInformation.Length - 1)
            {
                sb.AppendLine();
                sb.Append("\t=> new() { ");
                foreach (var column in orderedColumnsInformation)
                {
                    sb.Append(column.Column.Name);
                    sb.Append(" = ");
                    sb.Append(column.Column.Name.ToCamelCase());
                    sb.Append(", ");
                }

                sb = sb.Remove(sb.Length - 2, 2);
                sb.Append(" };");
                declarations.Add(sb.ToString());
            }
            else
            {
                sb.Append(" => Create(");
                // Passes the parameters this overload has and `default!` for the remaining
                // positions, so every shorter overload forwards to the full one.
                for (var j = 0; j < orderedColumnsInformation.Length; ++j)
                    if (j <= i)
                    {
                        var column = orderedColumnsInformation[j];
                        sb.Append(column.Column.Name.ToCamelCase());
                        sb.Append(", ");
                    }
                    else
                    {
                        sb.Append("default!, ");
                    }

                sb = sb.Remove(sb.Length - 2, 2);
                sb.Append(");");
                declarations.Add(sb.ToString());
            }
        }

        return declarations;
    }

    /// <summary>
    /// Only columns whose CLR type is `DateTime`, `Guid`, numeric or string get a filter. Each one
    /// adds a nullable init-only filter property and an `IsEmpty` line "\t!XFilter.IsSet(Name)
    /// &amp;&amp;"; other columns are skipped. For int Age and string Name the lines are "public
    /// NumericFilter&lt;int&gt;? Age { get; init; }", "public StringFilter? Name { get; init; }", a
    /// blank line, "public override bool IsEmpty =&gt;", "\t!NumericFilter.IsSet(Age) &amp;&amp;"
    /// and "\t!StringFilter.IsSet(Name);".
    /// </summary>
    private static IReadOnlyList<string> GetFilterDeclarations(IReadOnlyList<ColumnInformation> columnsInformation)
    {
        var allowedColumns = new StringBuilder();
        var isEmptyBlock = new StringBuilder();
        isEmptyBlock.Append("public ");
        isEmptyBlock.Append("override ");
        isEmptyBlock.Append("bool ");
        isEmptyBlock.AppendLine("IsEmpty =>");
        var allowedColumnsCount = 0;
        foreach (var columnInformation in columnsInformation)
        {
            var type = columnInformation.Column.GetClrType();
            var isDateTime = type == typeof(DateTime);
            var isGuid = type == typeof(Guid);
            var isNumeric = type.IsNumericType();
            var isString = type.IsStringType();
            if (isDateTime || isGuid || isNumeric || isString)
            {
                isEmptyBlock.Append("\t!");
                allowedColumns.Append("public ");
                if (isDateTime)
                {
                    isEmptyBlock.Append("DateTimeFilter");
                    allowedColumns.Append("DateTimeFilter?");
                }
                else if (isGuid)
                {
                    isEmptyBlock.Append("GuidFilter");
                    allowedColumns.Append("GuidFilter?");
                }
                else if (isNumeric)
                {
                    isEmptyBlock.Append("NumericFilter");
                    // Numeric filters are generic over the short CLR type name, whereas the DTO
                    // properties use the full type name.
                    allowedColumns.Append($"NumericFilter<{columnInformation.ClrTypeName}>?");
                }

                if (isString)
                {
                    isEmptyBlock.Append("StringFilter");
                    allowedColumns.Append("StringFilter?");
                }

                allowedColumns.Append(' ');
                isEmptyBlock.Append(".IsSet(");
                isEmptyBlock.Append(columnInformation.Column.Name);
                isEmptyBlock.AppendLine(") &&");
                allowedColumns.Append(columnInformation.Column.Name + " ");
                allowedColumns.AppendLine("{ get; init; }");
                ++allowedColumnsCount;
            }
        }

        // Counts only the columns that received a filter, which decides whether the `IsEmpty` body
        // is a conjunction or a constant.
        if (allowedColumnsCount > 0)
        {
            // Cuts the final " &&" together with the line break that `AppendLine` wrote after it,
            // so the statement can end with ';' on the same line.
            isEmptyBlock = isEmptyBlock.Remove(isEmptyBlock.Length - (3 + Environment.NewLine.Length), 3 + Environment.NewLine.Length);
            isEmptyBlock.Append(';');
        }
        else
        {
            // With no filterable columns there is nothing to test, so `IsEmpty` is always true.
            isEmptyBlock.Append("\ttrue;");
        }

        allowedColumns.AppendLine();
        allowedColumns.Append(isEmptyBlock);
        // `AppendLine` writes `Environment.NewLine`, so splitting on the same sequence turns the
        // block back into individual lines.
        return allowedColumns.ToString().Split(Environment.NewLine);
    }

    /// <summary>
    /// Emits one chained `Apply…Filter` call per filterable column, each taking an entity selector
    /// and the same-named filter property, and ends the chain with a ";" line. Columns of other
    /// types add nothing. The split leaves an empty last element, because ";" is written with
    /// `AppendLine`.
    /// </summary>
    private static IReadOnlyList<string> GetFilterImplementations(IReadOnlyList<ColumnInformation> columnsInformation)
    {
        var queryApplication = new StringBuilder();
        foreach (var columnInformation in columnsInformation)
        {
            var type = columnInformation.Column.GetClrType();
            if (type == typeof(DateTime))
            {
                queryApplication.AppendLine($".ApplyDateTimeFilter(e => e.{columnInformation.Column.Name}, filter.{columnInformation.Column.Name})");
            }
            else if (type == typeof(Guid))
            {
                queryApplication.AppendLine($".ApplyGuidFilter(e => e.{columnInformation.Column.Name}, filter.{columnInformation.Column.Name})");
            }
            else if (type.IsNumericType())
            {
                queryApplication.AppendLine($".ApplyNumericFilter(e => e.{columnInformation.Column.Name}, filter.{columnInformation.Column.Name})");
            }

            if (type.IsStringType())
            {
                queryApplication.AppendLine($".ApplyStringFilter(e => e.{columnInformation.Column.Name}, filter.{columnInformation.Column.Name})");
            }
        }

        queryApplication.AppendLine(";");

        return queryApplication.ToString().Split(Environment.NewLine);
    }

    /// <summary>
    /// Produces one `using` directive per entity namespace of the tables that depend on this table
    /// or that it depends on. `Distinct` removes repeats, so a table present in both lists, or
    /// several tables sharing a namespace, yields a single directive.
    /// </summary>
    private IReadOnlyList<string> GetLinkedEntityTypesNamespaces((IReadOnlyList<DatabaseTable> dependentTables,
        IReadOnlyList<DatabaseTable> principalTables) linkedTables)
    {
        var values = GetLinkedEntityTypesNamespaces(linkedTables.dependentTables);
        values.AddRange(GetLinkedEntityTypesNamespaces(linkedTables.principalTables));
        var distinctValues = new List<string>();
        distinctValues.AddRange(values.Distinct());
        return distinctValues.AsReadOnly();
    }

    /// <summary>
    /// Each table's entity namespace is looked up by its DbSet name, as the `GetObjectNamespace`
    /// lambda in `Render` does.
    /// </summary>
    private List<string> GetLinkedEntityTypesNamespaces(IReadOnlyList<DatabaseTable> tables)
    {
        var references = new List<string>();
        foreach (var table in tables)
        {
            var @namespace = GetObjectNamespace(ObjectType.ObjectEntity, GetDbSetName(table));
            references.Add("using " + @namespace + ";");
        }

        return references;
    }

    /// <summary>
    /// One nullable virtual reference property per relationship in which this table is the
    /// dependent, e.g. "public virtual Customer? Customer { get; set; }". A null list yields
    /// nothing.
    /// </summary>
    private static IEnumerable<string> GetReferenceNavigationDeclarations(List<Relationship>? references)
    {
        if (references == null)
            yield break;
        foreach (var r in references)
            yield return $"public virtual {r.PrincipalTypeName}? {r.DependentNavigationName} {{ get; set; }}";
    }

    /// <summary>
    /// One virtual collection per relationship in which this table is the principal, initialized
    /// with the empty collection expression so it is never null on new entities.
    /// </summary>
    private static IEnumerable<string> GetCollectionNavigationDeclarations(List<Relationship>? collections)
    {
        if (collections == null)
            yield break;
        foreach (var c in collections)
            yield return $"public virtual ICollection<{c.DependentTypeName}> {c.PrincipalNavigationName} {{ get; set; }} = [];";
    }

    /// <summary>
    /// Builds one fluent `builder.Property` statement per column. The chain adds the
    /// value-generation mode, `IsRequired` for non-nullable columns, a max length for string and
    /// byte[] columns when one is known, and precision for decimal columns. It also adds a column
    /// type where `RequiresHasColumnType` asks for it and, last, a default value.
    /// </summary>
    private static IReadOnlyList<string> GetBuilderPropertyDeclarations(IReadOnlyList<ColumnInformation> columnsInformation)
    {
        var statements = new List<string>();
        foreach (var columnInformation in columnsInformation)
        {
            var type = columnInformation.Column.GetClrType();

            var sb = new StringBuilder();
            sb.Append("builder.Property(e => e.");
            sb.Append(columnInformation.Column.Name);
            sb.Append(')');
            // A `ValueGenerated` value other than the four listed cases appends no
            // value-generation call.
            switch (columnInformation.Column.ValueGenerated)
            {
                case ValueGenerated.Never:
                    sb.Append(".ValueGeneratedNever()");
                    break;
                case ValueGenerated.OnAdd:
                    sb.Append(".ValueGeneratedOnAdd()");
                    break;
                case ValueGenerated.OnUpdate:
                    sb.Append(".ValueGeneratedOnUpdate()");
                    break;
                case ValueGenerated.OnAddOrUpdate:
                    sb.Append(".ValueGeneratedOnAddOrUpdate()");
                    break;
            }

            if (!columnInformation.Column.IsNullable)
                sb.Append(".IsRequired()");
            if (type == typeof(string) || type == typeof(byte[]))
            {
                var maxLength = columnInformation.Column.GetMaxLength();
                if (maxLength.HasValue)
                    sb.Append($".HasMaxLength({maxLength.Value})");
            }

            // Decimal columns whose base store type is "money" get no precision call. Others get
            // one only when both `GetMaxLength` and `GetPrecision` return values, passed in that
            // order.
            if (type == typeof(decimal) && !columnInformation.Column.GetBaseStoreType().Equals("money"))
            {
                var maxLength = columnInformation.Column.GetMaxLength();
                var precision = columnInformation.Column.GetPrecision();
                if (maxLength.HasValue && precision.HasValue)
                    sb.Append($".HasPrecision({maxLength.Value}, {precision.Value})");
            }

            if (columnInformation.Column.RequiresHasColumnType(type))
                sb.Append($".HasColumnType(\"{columnInformation.Column.StoreType}\")");
            // A CLR default value takes priority; the SQL default expression is used only when no
            // CLR default exists and the expression is not blank. Both are emitted as quoted or
            // typed C# literals.
            if (columnInformation.Column.DefaultValue != null)
                sb.Append($".HasDefaultValue({ToCSharpLiteral(columnInformation.Column.DefaultValue)})");
            else if (!string.IsNullOrWhiteSpace(columnInformation.Column.DefaultValueSql))
                sb.Append($".HasDefaultValueSql({ToCSharpLiteral(columnInformation.Column.DefaultValueSql)})");
            sb.Append(';');
            statements.Add(sb.ToString());
        }

        return statements;
    }

    /// <summary>
    /// Emits a single-column `HasIndex` statement for each column ranked as part of a
    /// high-cardinality index, either external or primary key. Multi-column indexes are not
    /// combined.
    /// </summary>
    private static IReadOnlyList<string> GetBuilderIndexDeclarations(IReadOnlyList<ColumnInformation> columnsInformation)
    {
        var indexes = new List<string>();
        foreach (var columnInformation in columnsInformation)
            if (columnInformation.Rank == ColumnRank.ExternalPartOfIndexWithHighCardinality ||
                columnInformation.Rank == ColumnRank.PrimaryKeyPartOfIndexWithHighCardinality)
            {
                var sb = new StringBuilder();
                sb.Append("builder.HasIndex(e => e.");
                sb.Append(columnInformation.Column.Name);
                sb.Append(");");
                indexes.Add(sb.ToString());
            }

        return indexes;
    }

    /// <summary>
    /// For each relationship in which this table is the dependent, emits
    /// HasOne/WithMany/HasForeignKey with an anonymous-type key over every foreign-key column. For
    /// example: "builder.HasOne(e =&gt; e.Customer).WithMany(e =&gt; e.Orders).HasForeignKey(e
    /// =&gt; new { e.CustomerId }).OnDelete(DeleteBehavior.Cascade);". A table with no index entry
    /// gets an empty list.
    /// </summary>
    private static IReadOnlyList<string> GetBuilderForeignKeyDeclarations(DatabaseTable table, RelationshipIndex relationshipIndex)
    {
        var statements = new List<string>();
        if (!relationshipIndex.ReferencesByDependent.TryGetValue(table.GetIdentifier(), out var references))
            return statements;
        foreach (var r in references)
        {
            var sb = new StringBuilder();
            sb.Append("builder.HasOne(e => e.");
            sb.Append(r.DependentNavigationName);
            sb.Append(").WithMany(e => e.");
            sb.Append(r.PrincipalNavigationName);
            sb.Append(").HasForeignKey(e => new { ");
            foreach (var columnName in r.ForeignKeyColumnNames)
                sb.Append($"e.{columnName}, ");
            sb = sb.Remove(sb.Length - 2, 2);
            // When dependent and principal have the same type name, the relationship points back
            // at its own table, and deletes get `NoAction` instead of `Cascade`.
            if (r.DependentTypeName == r.PrincipalTypeName)
                sb.Append(" }).OnDelete(DeleteBehavior.NoAction);");
            else
                sb.Append(" }).OnDelete(DeleteBehavior.Cascade);");
            statements.Add(sb.ToString());
        }

        return statements;
    }

    /// <summary>
    /// Builds a key selector for entity `e`, e.g. "new { e.Id, e.LineNo }". A keyless table gives
    /// "new {  }" because the braces are written whatever the count.
    /// </summary>
    private static string GetPkListAsSelector(IReadOnlyDictionary<string, string> primaryKeys)
    {
        var sb = new StringBuilder();
        sb.Append("new { ");
        if (primaryKeys.Count > 0)
        {
            foreach (var primaryKey in primaryKeys.Keys)
                sb.Append($"e.{primaryKey}, ");
            sb.Remove(sb.Length - 2, 2);
        }

        sb.Append(" }");
        return sb.ToString();
    }

    /// <summary>
    /// Maps camel-cased names to properties of `result`, e.g. "new { id = result.Id }"; a keyless
    /// table also gives "new {  }".
    /// </summary>
    private static string GetPkListAsAnonymousType(IReadOnlyDictionary<string, string> primaryKeys)
    {
        var sb = new StringBuilder();
        sb.Append("new { ");
        if (primaryKeys.Count > 0)
        {
            foreach (var primaryKey in primaryKeys.Keys)
                sb.Append($"{primaryKey.ToCamelCase()} = result.{primaryKey}, ");
            sb.Remove(sb.Length - 2, 2);
        }

        sb.Append(" }");
        return sb.ToString();
    }

    /// <summary>
    /// Builds a route template of slash-separated parameters, adding a constraint where the type
    /// has one. For example, {Id: int, Code: string} gives "{id:int}/{code}".
    /// </summary>
    private static string GetPkListForHttpAction(IReadOnlyDictionary<string, string> primaryKeys)
    {
        if (primaryKeys.Count == 0)
            return string.Empty;

        var sb = new StringBuilder();
        foreach (var (name, type) in primaryKeys)
        {
            var constraint = GetRouteConstraint(type);
            sb.Append(constraint == null ? $"{{{name.ToCamelCase()}}}/" : $"{{{name.ToCamelCase()}:{constraint}}}/");
        }
        // Drops the trailing '/'.
        sb = sb.Remove(sb.Length - 1, 1);
        return sb.ToString();
    }

    /// <summary>
    /// Only the listed C# type names get route constraints; `DateTime` and `Guid` map to the
    /// lowercase constraint names, and any other type, string included, gets none.
    /// </summary>
    private static string? GetRouteConstraint(string typeName)
    {
        return typeName switch
        {
            "int" or "long" or "bool" or "decimal" or "double" or "float" => typeName,
            "DateTime" => "datetime",
            "Guid" => "guid",
            _ => null
        };
    }

    /// <summary>
    /// Formats a default value as C# source with invariant-culture digits and type suffixes, so
    /// 12.5m becomes "12.5m" and 5L becomes "5L". Doubles and floats use round-trip "R" formatting.
    /// Byte and short values get a cast, and DateTime, TimeOnly and DateTimeOffset are rebuilt from
    /// their ticks. Any other type is converted to text and quoted.
    /// </summary>
    private static string ToCSharpLiteral(object value)
    {
        return value switch
        {
            string s => Quote(s),
            bool b => b ? "true" : "false",
            int i => i.ToString(CultureInfo.InvariantCulture),
            long l => l.ToString(CultureInfo.InvariantCulture) + "L",
            decimal d => d.ToString(CultureInfo.InvariantCulture) + "m",
            double d => d.ToString("R", CultureInfo.InvariantCulture) + "d",
            float f => f.ToString("R", CultureInfo.InvariantCulture) + "f",
            byte or short => $"({value.GetType().CSharpTypeName()}){Convert.ToString(value, CultureInfo.InvariantCulture)}",
            Guid g => $"new Guid(\"{g}\")",
            DateTime dt => $"new DateTime({dt.Ticks}L, DateTimeKind.{dt.Kind})",
            DateOnly d => $"new DateOnly({d.Year}, {d.Month}, {d.Day})",
            TimeOnly t => $"new TimeOnly({t.Ticks}L)",
            DateTimeOffset dto => $"new DateTimeOffset({dto.Ticks}L, new TimeSpan({dto.Offset.Ticks}L))",
            _ => Quote(Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty)
        };

        // Escapes double quotes, backslashes, newlines, carriage returns and tabs so the value
        // survives inside a regular C# string literal; every other character is copied unchanged.
        static string Quote(string s)
        {
            var sb = new StringBuilder("\"");
            foreach (var c in s)
                sb.Append(c switch
                {
                    '"' => "\\\"",
                    '\\' => "\\\\",
                    '\n' => "\\n",
                    '\r' => "\\r",
                    '\t' => "\\t",
                    _ => c.ToString()
                });
            return sb.Append('"').ToString();
        }
    }

    /// <summary>
    /// Builds a parameter list such as "int id, short lineNo" from the key types and camel-cased
    /// names.
    /// </summary>
    private static string GetPkListAsParameterList(IReadOnlyDictionary<string, string> primaryKeys)
    {
        if (primaryKeys.Count == 0)
            return string.Empty;

        var sb = new StringBuilder();
        foreach (var (name, type) in primaryKeys)
            sb.Append($"{type} {name.ToCamelCase()}, ");
        sb.Remove(sb.Length - 2, 2);
        return sb.ToString();
    }

    /// <summary>
    /// Builds a condition that is true when any route parameter differs from the DTO, e.g. "id !=
    /// dto.Id || lineNo != dto.LineNo".
    /// </summary>
    private static string GetPkListAsDtoCheck(IReadOnlyDictionary<string, string> primaryKeys)
    {
        if (primaryKeys.Count == 0)
            return string.Empty;

        var sb = new StringBuilder();
        foreach (var name in primaryKeys.Keys)
            sb.Append($"{name.ToCamelCase()} != dto.{name} || ");
        // Removes the final " || ", four characters.
        sb.Remove(sb.Length - 4, 4);
        return sb.ToString();
    }

    /// <summary>
    /// With a prefix it lists member accesses such as "dto.Id, dto.LineNo". With null it lists
    /// camel-cased local names such as "id, lineNo".
    /// </summary>
    private static string GetPkListAsParameters(IReadOnlyDictionary<string, string> primaryKeys, string prefix)
    {
        if (primaryKeys.Count == 0)
            return string.Empty;

        var sb = new StringBuilder();
        foreach (var name in primaryKeys.Keys)
        {
            if (prefix != null)
                sb.Append(prefix + ".");
            sb.Append(prefix == null ? name.ToCamelCase() : name);
            sb.Append(", ");
        }

        sb.Remove(sb.Length - 2, 2);
        return sb.ToString();
    }

    /// <summary>
    /// Builds the text of an interpolated string literal, e.g. prefix "item" gives
    /// $"{item.Id}/{item.LineNo}" and null gives $"{id}/{lineNo}".
    /// </summary>
    public static string GetPkListAsRoute(IReadOnlyDictionary<string, string> primaryKeys, string prefix)
    {
        if (primaryKeys.Count == 0)
            return string.Empty;

        var sb = new StringBuilder();
        sb.Append("$\"");
        foreach (var name in primaryKeys.Keys)
        {
            sb.Append('{');
            if (prefix != null)
                sb.Append(prefix + ".");
            sb.Append(prefix == null ? name.ToCamelCase() : name);
            sb.Append('}');
            sb.Append('/');
        }

        // Removes the trailing '/' before closing the literal's quote.
        sb = sb.Remove(sb.Length - 1, 1);
        sb.Append('"');

        return sb.ToString();
    }

    /// <summary>
    /// Lists the key CLR type names in key order, e.g. "int, short".
    /// </summary>
    public static string GetPkTypeList(IReadOnlyDictionary<string, string> primaryKeys)
    {
        if (primaryKeys.Count == 0)
            return string.Empty;

        var sb = new StringBuilder();
        foreach (var type in primaryKeys.Values)
        {
            sb.Append(type);
            sb.Append(", ");
        }

        sb = sb.Remove(sb.Length - 2, 2);

        return sb.ToString();
    }

    /// <summary>
    /// Joins the lowercased key names with commas and no spaces, e.g. {Id, LineNo} gives
    /// "id,lineno". `ToLower` uses the current culture.
    /// </summary>
    public static string GetPkDefaultSortList(IReadOnlyDictionary<string, string> primaryKeys)
    {
        if (primaryKeys.Count == 0)
            return string.Empty;
        return string.Join(',', primaryKeys.Keys.Select(k => k.ToLower()));
    }
}
