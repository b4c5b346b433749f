namespace Pellazo.Desktop.WinUi.Abstractions.Projects;
/// <summary>
/// Indicates that the property should be INCLUDED in profile persistence.
/// Useful when using opt-in mode instead of opt-out.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class ProfileIncludeAttribute : Attribute;
