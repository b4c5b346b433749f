namespace Pellazo.Razor.Models.Common;

/// <summary>
/// Represents an item in a breadcrumb navigation structure.
/// </summary>
/// <param name="Icon">The CSS class for the icon to be displayed alongside the text.</param>
/// <param name="Text">The text to be displayed for the breadcrumb item.</param>
/// <param name="Path">The navigation path associated with the breadcrumb item.</param>
public sealed record BreadcrumbItem(string Icon, string Text, string Path);
