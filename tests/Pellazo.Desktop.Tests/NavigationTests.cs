/*
 * Checks two navigation view-model pieces: a plug-in item raises PropertyChanged for IsEnabled
 * only when the value really changes, and a flag item sets or clears one bit of a shared enum
 * value through the getter and setter it is given.
 */
using Pellazo.Desktop.WinUi.ViewModels;

namespace Pellazo.Desktop.Tests;

public sealed class NavigationTests
{
    [Fact]
    public void PluginNavigationItem_AnnouncesEachChangeOfIsEnabled()
    {
        var item = new PluginNavigationItem("Tests.Item", "Item", pageType: typeof(object));
        var changes = new List<string?>();
        item.PropertyChanged += (_, e) => changes.Add(e.PropertyName);

        Assert.False(item.IsEnabled);
        item.IsEnabled = true;
        // Setting the same value again raises nothing, so the two real toggles give exactly two
        // notifications.
        item.IsEnabled = true;
        item.IsEnabled = false;

        Assert.Equal([nameof(item.IsEnabled), nameof(item.IsEnabled)], changes);
    }

    [Theory]
    [InlineData(Parts.A, Parts.B, true, Parts.A | Parts.B)]
    [InlineData(Parts.A | Parts.B | Parts.C, Parts.B, false, Parts.A | Parts.C)]
    [InlineData(Parts.C, Parts.C, true, Parts.C)]
    public void FlagItem_AddsOrRemovesOnlyItsFlag(Parts start, Parts flag, bool select, Parts expected)
    {
        var value = start;
        var item = new FlagItemViewModel<Parts>(flag, () => value, v => value = v);

        item.IsSelected = select;

        Assert.Equal(expected, value);
        Assert.Equal(select, item.IsSelected);
    }

    [Flags]
    public enum Parts : byte
    {
        None = 0,
        A = 1,
        B = 2,
        /// <summary>
        /// C is 128, the top bit of the byte.
        /// </summary>
        C = 128
    }
}
