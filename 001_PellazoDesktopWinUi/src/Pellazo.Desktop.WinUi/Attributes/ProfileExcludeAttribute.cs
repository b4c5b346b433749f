namespace Pellazo.Desktop.WinUi.Abstractions.Projects;

/// <summary>
/// Indicates that the property should be explicitly EXCLUDED from profile persistence.
/// Useful for computed properties or temporary UI state.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class ProfileExcludeAttribute : Attribute;
