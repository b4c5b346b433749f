using Microsoft.UI.Xaml.Controls;

namespace Pellazo.Desktop.WinUi.Controls;

/// <summary>
/// Contains extension methods that extend the <see cref="NavigationView"/> functionality.
/// </summary>
public static class NavigationViewExtensions
{
    /// <summary>
    /// Finds the parent <see cref="NavigationViewItem"/> for the specified child item within the navigation menu hierarchy.
    /// </summary>
    public static NavigationViewItem? FindParentNavigationViewItem(this NavigationView navigationView, NavigationViewItem item)
    {
        // Only direct MenuItems of type NavigationViewItem are used as roots. Roots are compared
        // only as parents, never as the target, so a top-level item yields null.
        foreach (var root in navigationView.MenuItems.OfType<NavigationViewItem>())
        {
            var parent = root.FindParentRecursive(item);
            if (parent is not null)
            {
                return parent;
            }
        }

        return null;
    }
}
