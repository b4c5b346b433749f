/*
 * Exercises RzAlertService directly, without rendering: visibility, style and OnChange counts,
 * alerts built from exceptions, and the timed hiding of success alerts.
 */
using Pellazo.Blazor.Services.Radzen;
using Radzen;

namespace Pellazo.Blazor.Tests;

public class AlertServiceTests
{
    [Fact]
    public void Show_ShowsTheAlertAndHide_HidesIt()
    {
        var alerts = new RzAlertService();
        int changes = 0;
        alerts.OnChange += () => changes++;

        alerts.Show("Saved", "Line one\nLine two", AlertStyle.Warning);

        Assert.True(alerts.IsVisible);
        Assert.Equal(("Saved", AlertStyle.Warning), (alerts.Title, alerts.AlertStyle));
        Assert.Contains("<br", alerts.HtmlFormattedText);

        alerts.Hide();

        Assert.False(alerts.IsVisible);
        // Two changes: one raised by Show and one by Hide.
        Assert.Equal(2, changes);
    }

    [Fact]
    public void ShowException_ListsTheInnerMessagesAndOnlyThatAlertCannotBeClosed()
    {
        var alerts = new RzAlertService();

        alerts.Show(new InvalidOperationException("Outer", new ArgumentException("Inner")));

        Assert.Equal("InvalidOperationException", alerts.Title);
        // The outer and inner messages are joined with one blank line between them.
        Assert.Equal($"Outer{Environment.NewLine}{Environment.NewLine}Inner", alerts.Text);
        Assert.Equal(AlertStyle.Danger, alerts.AlertStyle);
        Assert.False(alerts.AllowClose);

        alerts.Show("Next");

        // A later Show makes the alert closable again.
        Assert.True(alerts.AllowClose);
    }

    [Fact]
    public async Task ShowSuccess_HidesItselfAfterThreeSecondsButNotALaterAlert()
    {
        var alerts = new RzAlertService();
        alerts.ShowSuccess("Done");
        alerts.Show("Failed", AlertStyle.Danger);

        // 3.5 seconds outlasts the first ShowSuccess's three-second hide, yet the Danger alert
        // shown after it must still be visible.
        await Task.Delay(TimeSpan.FromSeconds(3.5));

        Assert.Equal((true, AlertStyle.Danger), (alerts.IsVisible, alerts.AlertStyle));

        var hidden = new TaskCompletionSource();
        // The handler is attached only now, so it watches just the second ShowSuccess hiding
        // itself within the six-second limit.
        alerts.OnChange += () =>
        {
            if (!alerts.IsVisible)
            {
                hidden.TrySetResult();
            }
        };

        alerts.ShowSuccess("Done");

        Assert.Equal((true, AlertStyle.Success), (alerts.IsVisible, alerts.AlertStyle));
        await hidden.Task.WaitAsync(TimeSpan.FromSeconds(6));
    }
}
