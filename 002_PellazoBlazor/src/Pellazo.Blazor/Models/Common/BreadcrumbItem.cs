/*
 * Immutable breadcrumb entry holding an icon, text and navigation path.
 */
namespace Pellazo.Blazor.Models.Common;

public sealed record BreadcrumbItem(string Icon, string Text, string Path);
