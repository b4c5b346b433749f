using Microsoft.UI.Xaml.Controls;

namespace Pellazo.Desktop.WinUi.Controls;

/// <summary>
/// Contains extension methods that extend the <see cref="NavigationViewItem"/> functionality.
/// </summary>
public static class NavigationViewItemExtensions
{
    /// <summary>
    /// Finds the parent <see cref="NavigationViewItem"/> for the specified child item within the navigation menu hierarchy.
    /// </summary>
    public static NavigationViewItem? FindParentNavigationViewItem(this NavigationViewItem item, NavigationView navigationView)
    {
        // A top-level item returns null, because roots are only checked as parents.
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

    /// <summary>
    /// Depth-first search that returns the item whose direct MenuItems contain target, comparing by
    /// reference, or null if target is not below current. Entries that are not NavigationViewItem
    /// are skipped together with their subtrees.
    /// </summary>
    public static NavigationViewItem? FindParentRecursive(this NavigationViewItem current, NavigationViewItem target)
    {
        foreach (var child in current.MenuItems.OfType<NavigationViewItem>())
        {
            if (child == target)
            {
                return current;
            }

            var parent = child.FindParentRecursive(target);
            if (parent is not null)
            {
                return parent;
            }
        }

        return null;
    }

}
