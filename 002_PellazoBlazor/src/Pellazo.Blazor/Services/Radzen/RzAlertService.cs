using Radzen;

using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Pellazo.Common.Text;

namespace Pellazo.Blazor.Services.Radzen;

/// <summary>
/// Service for managing alert notifications with customizable styling and auto-dismiss functionality.
/// Provides a centralized way to display user notifications, errors, and status messages.
/// Supports automatic hiding after specified intervals and manual dismissal.
/// </summary>
public sealed class RzAlertService
{
    /// <summary>
    /// Cancellation token source for managing auto-hide operations.
    /// Used to cancel a pending auto-hide task when another alert is shown or the alert is hidden.
    /// </summary>
    private CancellationTokenSource? _autoHideCts;

    /// <summary>
    /// Gets a value indicating whether the alert is currently visible.
    /// This property controls the visibility of the alert component.
    /// </summary>
    public bool IsVisible { get; private set; }

    /// <summary>
    /// Gets or sets the text content of the alert message.
    /// This is the main message displayed to the user.
    /// </summary>
    public string? Text { get; set; }

    /// <summary>
    /// Gets or sets the title of the alert.
    /// When specified, this is displayed as a header above the main text.
    /// </summary>
    public string? Title { get; set; }

    /// <summary>
    /// Gets the HTML formatted version of the alert text.
    /// Converts line breaks and basic formatting to proper HTML markup.
    /// </summary>
    public string? HtmlFormattedText => Text?.ToHtmlFormattedText();

    /// <summary>
    /// Gets or sets the visual style of the alert (Info, Success, Warning, Danger, etc.).
    /// Controls the color scheme and icon displayed with the alert.
    /// </summary>
    public AlertStyle AlertStyle { get; set; } = AlertStyle.Info;

    /// <summary>
    /// Gets or sets the visual variant of the alert (Flat, Outlined, Filled, etc.).
    /// Controls the appearance style of the alert container.
    /// </summary>
    public Variant Variant { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the alert can be manually closed by the user.
    /// When true, displays a close button that allows users to dismiss the alert.
    /// </summary>
    public bool AllowClose { get; set; } = true;

    /// <summary>
    /// Gets or sets the size of the alert component.
    /// Controls the dimensions and padding of the alert.
    /// </summary>
    public AlertSize Size { get; set; } = AlertSize.Medium;

    /// <summary>
    /// Event triggered when the alert state changes (shown or hidden).
    /// Allows components to refresh their UI when alert visibility changes.
    /// </summary>
    public event Action? OnChange;

    /// <summary>
    /// Shows an alert with the specified text and style.
    /// This is a convenience method that calls the main Show method without a title.
    /// </summary>
    /// <param name="text">The message text to display.</param>
    /// <param name="style">The visual style of the alert (defaults to Info).</param>
    public void Show(string text, AlertStyle style = AlertStyle.Info)
    {
        Show(null, text, style);
    }

    /// <summary>
    /// Shows an alert with the specified title, text, and style.
    /// Immediately displays the new alert.
    /// </summary>
    /// <param name="title">The alert title (displayed as a header).</param>
    /// <param name="text">The message text to display.</param>
    /// <param name="style">The visual style of the alert (defaults to Info).</param>
    public void Show(string? title, string? text, AlertStyle style = AlertStyle.Info)
    {
        // Cancels a pending ShowSuccess timer so it cannot hide this newer alert.
        _autoHideCts?.Cancel();
        Title = title;
        Text = text;
        AlertStyle = style;
        // Reset explicitly because the exception overload turns closing off.
        AllowClose = true;
        IsVisible = true;
        OnChange?.Invoke();
    }

    /// <summary>
    /// Shows an alert displaying information from an exception.
    /// Automatically formats exception details and configures the alert as non-closeable.
    /// Displays the full exception hierarchy if inner exceptions exist.
    /// </summary>
    /// <param name="ex">The exception to display information for.</param>
    public void Show(Exception ex)
    {
        _autoHideCts?.Cancel();
        var sb = new StringBuilder();
        // Collects the messages of the whole inner-exception chain, outermost first, separated by
        // blank lines. Trim drops the trailing newlines. For example, outer "A" wrapping "B" gives
        // "A", an empty line, then "B".
        Exception? current = ex;
        while (current != null)
        {
            sb.AppendLine(current.Message);
            sb.AppendLine();
            current = current.InnerException;
        }

        // The title names only the outermost exception type.
        Title = ex.GetType().Name;
        Text = sb.ToString().Trim();
        AlertStyle = AlertStyle.Danger;
        // An exception alert has no close button and no timer. It stays until Hide is called or
        // another Show replaces it.
        AllowClose = false;
        IsVisible = true;
        OnChange?.Invoke();
    }

    /// <summary>
    /// Shows a success alert that automatically hides after 3 seconds.
    /// Cancels any existing auto-hide operations and starts a new countdown.
    /// Useful for displaying success messages that don't require user dismissal.
    /// </summary>
    /// <param name="message">The success message to display.</param>
    public void ShowSuccess(string message)
    {
        Show(message, AlertStyle.Success);
        // Created after Show, because Show cancels the current source. Creating it first would
        // cancel this alert's own timer.
        _autoHideCts = new CancellationTokenSource();
        var token = _autoHideCts.Token;

        // The Hide continuation runs only when the 3-second delay completes. A cancelled delay
        // ends without hiding anything.
        Task.Delay(TimeSpan.FromSeconds(3), token)
            .ContinueWith(async t =>
            {
                Hide();
            }, TaskContinuationOptions.OnlyOnRanToCompletion);
    }

    /// <summary>
    /// Hides the currently displayed alert.
    /// Triggers the OnChange event to update any subscribed components.
    /// </summary>
    public void Hide()
    {
        // Stops a pending timer so it cannot fire Hide again later.
        _autoHideCts?.Cancel();
        IsVisible = false;
        OnChange?.Invoke();
    }
}
