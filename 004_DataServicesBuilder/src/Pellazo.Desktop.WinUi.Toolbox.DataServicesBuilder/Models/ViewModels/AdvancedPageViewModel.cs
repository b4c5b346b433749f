namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.ViewModels;

/// <summary>
/// A ViewModel that exposes user-configurable output settings for affixing names to generated components.
/// </summary>
public sealed partial class AdvancedPageViewModel : CurrentProjectViewModel
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AdvancedPageViewModel" /> class, injecting the specified services for
    /// managing naming conventions in generated output.
    /// </summary>
    /// <param name="projectAccessor">
    /// A <see cref="DataServicesBuilder.Models.Configuration.Project" />-typed <see cref="ICurrentProfileAccessor{TProject}" />, which
    /// provides access to information related to the current project configuration, and to <see cref="ICurrentProfileAccessor"/> operations.
    /// </param>
    /// <param name="messenger">The <see cref="IMessenger" /> for message push/pull loosly-coupled communication.</param>
    /// <param name="dialogService">The <see cref="IDialogService" /> for managing the display of contextual dialogs.</param>
    /// <exception cref="InvalidOperationException">Thrown when there is no current project.</exception>
    public AdvancedPageViewModel(
        ICurrentProfileAccessor<Configuration.Project> projectAccessor,
        IMessenger messenger,
        IDialogService dialogService)
        : base(projectAccessor, messenger, dialogService)
    {
        // This is the only null check on the current project. Every change handler below reads
        // CurrentProfile without checking it again.
        if (_projectAccessor.CurrentProfile is null)
        {
            throw new InvalidOperationException("Current project is null.");
        }

        // Assigning the generated properties runs the matching On...Changed handlers whenever the
        // value differs from the null default. Those handlers see that the value equals the stored
        // setting and skip the write, so loading the page never writes back to the project.
        InterfacePrefix = _projectAccessor.CurrentProfile.AdvancedSettings.InterfacePrefix;
        DtoTypeNamePrefix = _projectAccessor.CurrentProfile.AdvancedSettings.DtoTypeNamePrefix;
        DtoTypeNameSuffix = _projectAccessor.CurrentProfile.AdvancedSettings.DtoTypeNameSuffix;
        DomainModelTypeNamePrefix = _projectAccessor.CurrentProfile.AdvancedSettings.DomainModelTypeNamePrefix;
        DomainModelTypeNameSuffix = _projectAccessor.CurrentProfile.AdvancedSettings.DomainModelTypeNameSuffix;
        EntityTypeNamePrefix = _projectAccessor.CurrentProfile.AdvancedSettings.EntityTypeNamePrefix;
        EntityTypeNameSuffix = _projectAccessor.CurrentProfile.AdvancedSettings.EntityTypeNameSuffix;
    }

    /// <summary>
    /// Gets the prefix to be set to the SUT (service under test)'s interface definition name.
    /// </summary>
    [ObservableProperty]
    public partial string? InterfacePrefix { get; set; }

    /// <summary>
    /// Gets the prefix to be set to the SUT (service under test)'s DTO (data transfer object) respective DTO type name.
    /// </summary>
    [ObservableProperty]
    public partial string? DtoTypeNamePrefix { get; set; }

    /// <summary>
    /// Gets the suffix to be set to the SUT (service under test)'s DTO (data transfer object) respective DTO type name.
    /// </summary>
    [ObservableProperty]
    public partial string? DtoTypeNameSuffix { get; set; }

    /// <summary>
    /// Gets the prefix to be set to the SUT (service under test)'s domain model respective type name.
    /// </summary>
    [ObservableProperty]
    public partial string? DomainModelTypeNamePrefix { get; set; }

    /// <summary>
    /// Gets the suffix to be set to the SUT (service under test)'s domain model respective type name.
    /// </summary>
    [ObservableProperty]
    public partial string? DomainModelTypeNameSuffix { get; set; }

    /// <summary>
    /// Gets the prefix to be set to the SUT (service under test)'s entity model respective type name.
    /// </summary>
    [ObservableProperty]
    public partial string? EntityTypeNamePrefix { get; set; }

    /// <summary>
    /// Gets the suffix to be set to the SUT (service under test)'s entity model respective type name.
    /// </summary>
    [ObservableProperty]
    public partial string? EntityTypeNameSuffix { get; set; }

    /// <summary>
    /// The generated setter calls this only when the new value differs from the old one. The guard
    /// below adds a second check against the stored setting itself. Each of the seven handlers
    /// follows the same pattern, so a new affix property needs a handler of this shape to be saved.
    /// </summary>
    partial void OnInterfacePrefixChanged(string? value)
    {
        // String comparison is by value, and null equals null. Clearing a field to null or an
        // empty string stores that exact value. The two are not treated as the same.
        if (value != _projectAccessor.CurrentProfile.AdvancedSettings.InterfacePrefix)
        {
            _projectAccessor.CurrentProfile.AdvancedSettings.InterfacePrefix = value;
        }
    }

    partial void OnDtoTypeNamePrefixChanged(string? value)
    {
        if (value != _projectAccessor.CurrentProfile.AdvancedSettings.DtoTypeNamePrefix)
        {
            _projectAccessor.CurrentProfile.AdvancedSettings.DtoTypeNamePrefix = value;
        }
    }

    partial void OnDtoTypeNameSuffixChanged(string? value)
    {
        if (value != _projectAccessor.CurrentProfile.AdvancedSettings.DtoTypeNameSuffix)
        {
            _projectAccessor.CurrentProfile.AdvancedSettings.DtoTypeNameSuffix = value;
        }
    }

    partial void OnDomainModelTypeNamePrefixChanged(string? value)
    {
        if (value != _projectAccessor.CurrentProfile.AdvancedSettings.DomainModelTypeNamePrefix)
        {
            _projectAccessor.CurrentProfile.AdvancedSettings.DomainModelTypeNamePrefix = value;
        }
    }

    partial void OnDomainModelTypeNameSuffixChanged(string? value)
    {
        if (value != _projectAccessor.CurrentProfile.AdvancedSettings.DomainModelTypeNameSuffix)
        {
            _projectAccessor.CurrentProfile.AdvancedSettings.DomainModelTypeNameSuffix = value;
        }
    }

    partial void OnEntityTypeNamePrefixChanged(string? value)
    {
        if (value != _projectAccessor.CurrentProfile.AdvancedSettings.EntityTypeNamePrefix)
        {
            _projectAccessor.CurrentProfile.AdvancedSettings.EntityTypeNamePrefix = value;
        }
    }

    partial void OnEntityTypeNameSuffixChanged(string? value)
    {
        if (value != _projectAccessor.CurrentProfile.AdvancedSettings.EntityTypeNameSuffix)
        {
            _projectAccessor.CurrentProfile.AdvancedSettings.EntityTypeNameSuffix = value;
        }
    }
}
