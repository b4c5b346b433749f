using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Pellazo.Desktop.WinUi.Behaviors;

/// <summary>
/// Provides behaviors that can be attaches to objects that inherit from <see cref="Expander"/>.
/// </summary>
public static class ExpanderBehaviors
{
    /// <summary>
    /// Indicates if this and other expanders parent container should collapse all other expander when one is beeing expanded.
    /// </summary>
    public static readonly DependencyProperty CollapseOthersBehaviorProperty =
        DependencyProperty.RegisterAttached(
            "CollapseOthersBehavior",
            typeof(bool),
            typeof(ExpanderBehaviors),
            new PropertyMetadata(false, OnCollapseOthersBehaviorChanged));

    /// <summary>
    /// Indicates whether other expanders should be collapsed when this expander is expanded.
    /// </summary>
    /// <param name="expander">The expander to read the value from.</param>
    public static bool GetCollapseOthersBehavior(Expander expander)
        => (bool)expander.GetValue(CollapseOthersBehaviorProperty);

    /// <summary>
    /// Indicates whether other expanders should be collapsed when this expander is expanded.
    /// </summary>
    public static void SetCollapseOthersBehavior(Expander expander, bool value)
        => expander.SetValue(CollapseOthersBehaviorProperty, value);

    /// <summary>
    /// The callback runs only when the value changes, so setting true twice never adds the handler
    /// twice; any change to a value other than true removes it.
    /// </summary>
    private static void OnCollapseOthersBehaviorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is Expander expander && e.NewValue is true)
        {
            expander.Expanding += OnExpanderExpanding;
        }
        else if (d is Expander exp)
        {
            exp.Expanding -= OnExpanderExpanding;
        }
    }
    
    /// <summary>
    /// Only expanders that are direct children of the sender's visual parent are collapsed, whether
    /// or not they set this behavior themselves; expanders nested deeper are not reached.
    /// </summary>
    private static void OnExpanderExpanding(Expander sender, ExpanderExpandingEventArgs e)
    {
        // Collapse the sibling expanders that share the immediate visual parent
        var parent = VisualTreeHelper.GetParent(sender);
        var childrenCount = VisualTreeHelper.GetChildrenCount(parent);

        for (int i = 0; i < childrenCount; i++)
        {
            if (VisualTreeHelper.GetChild(parent, i) is Expander other && other != sender)
            {
                other.IsExpanded = false;
            }
        }
    }
}
