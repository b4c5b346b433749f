using Microsoft.Data.SqlClient;
using Pellazo.Desktop.WinUi.Metadata;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;
using Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.ViewModels;

/// <summary>
/// A ViewModel that edits the database the current project reads and which of its schemas are generated.
/// </summary>
public sealed partial class DatabasePageViewModel : CurrentProjectViewModel
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DatabasePageViewModel" /> class with the database settings of the current project.
    /// </summary>
    /// <param name="projectAccessor">The accessor of the current project.</param>
    /// <param name="messenger">The <see cref="IMessenger" /> for message push/pull loosly-coupled communication.</param>
    /// <param name="dialogService">The <see cref="IDialogService" /> for managing the display of contextual dialogs.</param>
    /// <exception cref="InvalidOperationException">Thrown when there is no current project.</exception>
    public DatabasePageViewModel(
        ICurrentProfileAccessor<Project> projectAccessor,
        IMessenger messenger,
        IDialogService dialogService)
        : base(projectAccessor, messenger, dialogService)
    {
        // Construction fails when no project is current.
        var databaseSettings = _projectAccessor.CurrentProfile?.DatabaseSettings ?? throw new InvalidOperationException("Current project is null.");

        // Assigning through the generated properties runs their change handlers. These write the
        // same values back to the project and fill ConnectionStringOptions.
        ConnectionString = databaseSettings.ConnectionString;
        // Joined with ", " so that the split in OnIncludeSchemasChanged restores the list. A null
        // list comes back as an empty one; both mean all schemas.
        IncludeSchemas = string.Join(", ", databaseSettings.IncludeSchemas ?? []);
        SchemaOption = databaseSettings.SchemaOption;
        DatabaseName = databaseSettings.DatabaseName;
        DatabaseNameAlias = databaseSettings.DatabaseNameAlias;
    }

    /// <summary>
    /// Gets the schema options to choose from.
    /// </summary>
    public IReadOnlyList<SchemaOption> SchemaOptions { get; } = Enum.GetValues<SchemaOption>();

    /// <summary>
    /// Gets or sets the SQL Server connection string.
    /// </summary>
    [ObservableProperty]
    public partial string ConnectionString { get; set; }

    /// <summary>
    /// Gets the options of the connection string, one a line; empty while it cannot be read.
    /// </summary>
    [ObservableProperty]
    public partial string ConnectionStringOptions { get; private set; } = string.Empty;

    /// <summary>
    /// Gets or sets the schemas whose tables are generated, separated by commas; all schemas when empty.
    /// </summary>
    [ObservableProperty]
    public partial string IncludeSchemas { get; set; }

    /// <summary>
    /// Gets or sets how tables outside the default schema are generated and named.
    /// </summary>
    [ObservableProperty]
    public partial SchemaOption SchemaOption { get; set; }

    /// <summary>
    /// Gets or sets the database name, required when it is part of the namespaces.
    /// </summary>
    [ObservableProperty]
    public partial string? DatabaseName { get; set; }

    /// <summary>
    /// Gets or sets the name used for the database in generated code.
    /// </summary>
    [ObservableProperty]
    public partial string? DatabaseNameAlias { get; set; }

    partial void OnConnectionStringChanged(string value)
    {
        // Each edit is written into the project at once; the project is saved when the page is
        // left.
        _projectAccessor.CurrentProfile!.DatabaseSettings.ConnectionString = value;

        try
        {
            // A malformed connection string makes the builder throw ArgumentException. The options
            // are then cleared, and the raw string is still kept.
            ConnectionStringOptions = new SqlConnectionStringBuilder(value).FormatConnectionStringMultiline();
        }
        catch (ArgumentException)
        {
            ConnectionStringOptions = string.Empty;
        }
    }

    /// <summary>
    /// Example: " dbo, ,sales " gives [dbo, sales]. An empty string gives an empty list, which
    /// means all schemas.
    /// </summary>
    partial void OnIncludeSchemasChanged(string value)
        => _projectAccessor.CurrentProfile!.DatabaseSettings.IncludeSchemas =
            [.. value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)];

    partial void OnSchemaOptionChanged(SchemaOption value)
        => _projectAccessor.CurrentProfile!.DatabaseSettings.SchemaOption = value;

    partial void OnDatabaseNameChanged(string? value)
        => _projectAccessor.CurrentProfile!.DatabaseSettings.DatabaseName = value;

    partial void OnDatabaseNameAliasChanged(string? value)
        => _projectAccessor.CurrentProfile!.DatabaseSettings.DatabaseNameAlias = value;
}
