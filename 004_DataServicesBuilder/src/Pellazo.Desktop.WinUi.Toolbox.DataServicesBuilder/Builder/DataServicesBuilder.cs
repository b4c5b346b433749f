/*
 * Generates a set of C# source files from a database schema read through a connection string.
 * RunAsync checks the output directory and may wipe it, then loads the database model. It drops
 * tables excluded by the schema settings or by the scaffolding rules, and builds a relationship
 * index over the tables that remain. It then writes seven project-wide files followed by sixteen
 * files per table. Each write goes through the local WriteAndReportProgress, which gets a relative
 * path from PathHelper and content from DataObjectRenderer, then calls WriteFileAsync to place the
 * file under the output directory.
 */
using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Pellazo.Common.Models;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;
using Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Builder;
public sealed class DataServicesBuilder
{
    // Keep these in sync with the files generated below when adding or removing templated object types
    private const int TableObjectCount = 16;
    /// <summary>
    /// The per-table loop below makes sixteen WriteAndReportProgress calls and the block before it
    /// makes seven; the progress Maximum is built from these constants, so a mismatch makes the
    /// reported Value stop short of Maximum or pass it.
    /// </summary>
    private const int NonTableObjectCount = 7;

    private readonly Project Project;
    private readonly NamespaceHelper NamespaceHelper;
    private readonly FilenameHelper FilenameHelper;
    private readonly UTF8Encoding Encoding;

    public DataServicesBuilder(Project project)
    {
        Project = project;
        NamespaceHelper = new NamespaceHelper(project);
        FilenameHelper = new FilenameHelper(project);
        Encoding = new UTF8Encoding(encoderShouldEmitUTF8Identifier: false); //<-- no BOM
    }

    public async Task RunAsync(CancellationToken cancellationToken, IProgress<ProgressInfo>? progress = null)
    {
        cancellationToken.ThrowIfCancellationRequested();
        // Checked before the delete below, so an empty or blank setting never reaches
        // Directory.Delete or Path.Join.
        ArgumentException.ThrowIfNullOrWhiteSpace(Project.OutputSettings.OutputDirectory);

        if (Project.Options.ClearOutputDirectory && Directory.Exists(Project.OutputSettings.OutputDirectory))
        {
            // The recursive delete removes every existing file and subfolder; WriteFileAsync
            // recreates each folder it needs, so the root does not have to be created here.
            Directory.Delete(Project.OutputSettings.OutputDirectory, recursive: true);
        }

        var pathHelper = new PathHelper(NamespaceHelper, FilenameHelper);
        var renderer = new DataObjectRenderer(Project, NamespaceHelper, FilenameHelper);
        var modelAndMapping = DatabaseModelProvider.CreateDatabaseModel(Project.DatabaseSettings.ConnectionString);

        if (Project.DatabaseSettings.IncludeSchemas != null && Project.DatabaseSettings.IncludeSchemas.Count > 0)
        {
            // Remove tables not in included schemas.
            foreach (var table in modelAndMapping.DatabaseModel.Tables.ToArray())
            {
                // The schema match ignores case, so an included "Sales" keeps tables in schema
                // "sales"; the ToArray copy above lets tables be removed from the model while the
                // loop runs.
                if (!Project.DatabaseSettings.IncludeSchemas.Contains(table.Schema, StringComparer.OrdinalIgnoreCase))
                {
                    modelAndMapping.DatabaseModel.Tables.Remove(table);
                }
            }
        }

        // Remove the tables that are not scaffolded, so that no generated file names them.
        foreach (var table in modelAndMapping.DatabaseModel.Tables.ToArray())
        {
            var skip = false;

            // Ignore entity framework migrations-history table
            if (table.Name.Equals("__EFMigrationsHistory", StringComparison.OrdinalIgnoreCase))
            {
                skip = true;
            }

            // Ignore tables from non-dbo schemas during scaffolding process to prevent namespace clash with domain model.
            if (table.Schema is not null and not "dbo" && Project.DatabaseSettings.SchemaOption == SchemaOption.DefaultForProvider)
            {
                // The "dbo" test is a case-sensitive pattern match: with
                // SchemaOption.DefaultForProvider, schema "sales" is dropped and a null schema is
                // kept.
                skip = true;
            }

            if (skip)
            {
                modelAndMapping.DatabaseModel.Tables.Remove(table);
            }
        }

        // Built after both filters, so the index sees only the tables that will get files.
        var relationshipIndex = RelationshipIndex.Build(modelAndMapping.DatabaseModel,
            Project.Options.TableNamesArePluralized,
            Project.DatabaseSettings.SchemaOption,
            Project.AdvancedSettings.DomainModelTypeNamePrefix,
            Project.AdvancedSettings.DomainModelTypeNameSuffix,
            Project.AdvancedSettings.EntityTypeNamePrefix,
            Project.AdvancedSettings.EntityTypeNameSuffix);

        // With 3 tables, Maximum is 3 * 16 + 7 = 55, and each write adds one to Value, so Value
        // ends at 55.
        var progressInfo = new ProgressInfo { Maximum = modelAndMapping.DatabaseModel.Tables.Count * TableObjectCount + NonTableObjectCount };

        // Generate files that don't correspond to a specific database table
        await WriteAndReportProgress(ObjectType.ApiStrings);
        await WriteAndReportProgress(ObjectType.DbContext);
        await WriteAndReportProgress(ObjectType.IDbContext);
        await WriteAndReportProgress(ObjectType.Queries);
        await WriteAndReportProgress(ObjectType.Commands);
        await WriteAndReportProgress(ObjectType.ApplicationServiceCollectionExtensions);
        await WriteAndReportProgress(ObjectType.InfrastructureServiceCollectionExtensions);

        // Generate files specific to each database table
        foreach (var table in modelAndMapping.DatabaseModel.Tables)
        {
            await WriteAndReportProgress(ObjectType.ApiController, table);
            await WriteAndReportProgress(ObjectType.IObjectCommands, table);
            await WriteAndReportProgress(ObjectType.IObjectEntityFactory, table);
            await WriteAndReportProgress(ObjectType.IObjectQueries, table);
            await WriteAndReportProgress(ObjectType.ObjectApiClient, table);
            await WriteAndReportProgress(ObjectType.ObjectCommands, table);
            await WriteAndReportProgress(ObjectType.ObjectDto, table);
            await WriteAndReportProgress(ObjectType.ObjectEntity, table);
            await WriteAndReportProgress(ObjectType.ObjectEntityConfiguration, table);
            await WriteAndReportProgress(ObjectType.ObjectEntityFactory, table);
            await WriteAndReportProgress(ObjectType.ObjectFilter, table);
            await WriteAndReportProgress(ObjectType.ObjectMapper, table);
            await WriteAndReportProgress(ObjectType.ObjectModel, table);
            await WriteAndReportProgress(ObjectType.ObjectQueries, table);
            await WriteAndReportProgress(ObjectType.RestClients, table);
            await WriteAndReportProgress(ObjectType.RestClient, table);
        }

        async Task WriteAndReportProgress(ObjectType type, DatabaseTable? table = null)
        {
            // Value is raised and reported before the file is written, so a report of 55 means the
            // last file is starting, not finished; the same ProgressInfo instance is changed and
            // reported each time.
            progressInfo.Value += 1;
            progressInfo.Message = type.ToString();
            progress?.Report(progressInfo);

            // For project-wide types table is null, so both the table and the object name passed
            // on are null.
            var filePath = pathHelper.GetFilePath(type, table, table?.GetDbSetName(Project.Options.TableNamesArePluralized, Project.DatabaseSettings.SchemaOption));
            var content = renderer.Render(type, modelAndMapping, table, relationshipIndex);
            // Writes run one at a time in call order; each write receives the token, so cancelling
            // stops at the current file and leaves the files already written in place.
            await WriteFileAsync(filePath, content, cancellationToken);
        }
    }

    private async Task WriteFileAsync(string pathUnderRoot, string content, CancellationToken cancellationToken)
    {
        // Path.Join only concatenates with a separator, unlike Path.Combine, so a rooted relative
        // path cannot replace the output directory.
        var fullPath = Path.Join(Project.OutputSettings.OutputDirectory, pathUnderRoot);
        // Creates every missing folder on the path; the null-forgiving operator relies on fullPath
        // having a directory part, which the non-blank output directory provides.
        Directory.CreateDirectory(Path.GetDirectoryName(fullPath)!);

        await File.WriteAllTextAsync(fullPath, content, Encoding, cancellationToken);
    }
}
