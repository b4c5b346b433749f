using Radzen;
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Pellazo.Common.Text;

namespace Pellazo.Razor.Services;

/// <summary>
/// A service for showing alerts in the UI.
/// </summary>
public sealed class RadzenAlertService
{
	private CancellationTokenSource _autoHideCts;

	/// <summary>
	/// Gets a value indicating whether the alert is visible.
	/// </summary>
	public bool IsVisible { get; private set; }

	/// <summary>
	/// Gets or sets the text.
	/// </summary>
	/// <value>
	/// The text.
	/// </value>
	public string Text { get; set; }

	/// <summary>
	/// Gets or sets the title.
	/// </summary>
	/// <value>
	/// The title.
	/// </value>
	public string Title { get; set; }

	/// <summary>
	/// Gets or sets the variant.
	/// </summary>
	/// <value>
	/// The variant.
	/// </value>
	public Variant Variant { get; set; }

	/// <summary>
	/// Gets the HTML formatted text by inserting <see cref="System.Environment.NewLine"/> values with <see cref="Html.Newline"/>.
	/// </summary>
	/// <value>
	/// The HTML formatted text.
	/// </value>
	public string HtmlFormattedText => Text.ToHtmlFormattedText();

	/// <summary>
	/// Raised when the status has changed using <see cref="Show(Exception)"/>, <see cref="Show(string, string, AlertStyle)"/>, or <see cref="Show(string, AlertStyle)"/>.
	/// </summary>
	public event Action OnChange;

	/// <summary>
	/// Gets or sets the alert style.
	/// </summary>
	/// <value>
	/// The alert style.
	/// </value>
	public AlertStyle AlertStyle { get; set; } = AlertStyle.Info;

	/// <summary>
	/// Gets or sets a value indicating whether to allow close the alert.
	/// </summary>
	/// <value>
	///   <c>true</c> if to allow close the alert; otherwise, <c>false</c>.
	/// </value>
	public bool AllowClose { get; set; } = true;

	/// <summary>
	/// Gets or sets the size.
	/// </summary>
	/// <value>
	/// The size.
	/// </value>
	public AlertSize Size { get; set; } = AlertSize.Medium;

	/// <summary>
	/// Shows a message to the user with the specified text and <see cref="AlertStyle"/> of <see cref="AlertStyle.Info"/>.
	/// </summary>
	/// <param name="text">The text to show.</param>
	/// <param name="style">The <see cref="AlertStyle"/> to use. Defaults to <see cref="AlertStyle.Info"/>.</param>
	public void Show(string text, AlertStyle style = AlertStyle.Info)
	{
		Show(null, text, style);
	}

	/// <summary>
	/// Shows a message to the user with the specified title, text and <see cref="AlertStyle"/> of <see cref="AlertStyle.Info"/>.
	/// </summary>
	/// <param name="title">The text or null to use as title.</param>
	/// <param name="text">The text or null to use as content.</param>
	/// <param name="style">The <see cref="AlertStyle"/> to use. Defaults to <see cref="AlertStyle.Info"/>.</param>
	public void Show(string title, string text, AlertStyle style = AlertStyle.Info)
	{
		_autoHideCts?.Cancel();
		Title = title;
		Text = text;
		AlertStyle = style;
		AllowClose = true;
		IsVisible = true;
		OnChange?.Invoke();
	}

	/// <summary>
	/// Shows the specified <see cref="Exception"/> by setting <see cref="AlertStyle"/> to <see cref="AlertStyle.Danger"/>,
	/// <see cref="Title"/> to <see cref="Exception"/> type's name and concatenating all exception messages for current exception as well as
	/// any inner exceptions in <see cref="Text"/>.
	/// </summary>
	/// <param name="ex">The <see cref="Exception"/> to show as text.</param>
	public void Show(Exception ex)
	{
		_autoHideCts?.Cancel();
		var text = new StringBuilder();
		var innerEx = ex;

		while (innerEx is not null)
		{
			text.AppendLine(innerEx.Message);
			text.AppendLine();
			innerEx = innerEx.InnerException;
		}

		Title = ex.GetType().Name;
		Text = text.ToString().Trim();
		AlertStyle = AlertStyle.Danger;
		AllowClose = false;
		IsVisible = true;

		OnChange?.Invoke();
	}

	/// <summary>
	/// Shows the specified text with <see cref="AlertStyle.Success" /> and hides it after three seconds.
	/// </summary>
	/// <param name="message">The content.</param>
	public void ShowSuccess(string message)
	{
		Show(message, AlertStyle.Success);
		_autoHideCts = new CancellationTokenSource();
		var ct = _autoHideCts.Token;

		// Start delayed task using "detached" continuation
		_ = Task.Delay(TimeSpan.FromSeconds(3), ct)
			.ContinueWith(async _ => Hide(), TaskContinuationOptions.OnlyOnRanToCompletion);
	}

	/// <summary>
	/// Hides the alert.
	/// </summary>
	public void Hide()
	{
		IsVisible = false;
		OnChange?.Invoke();
	}
}
