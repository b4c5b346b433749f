/*
 * Opens the text area dialog through Radzen's DialogService and checks the value it returns. A
 * RadzenDialog host is rendered first so that the dialog has somewhere to appear, the open task is
 * kept while a button is clicked, and its result is then awaited.
 */
using Microsoft.Extensions.DependencyInjection;
using Pellazo.Blazor.Components.Radzen.Dialogs;
using Pellazo.Blazor.Extensions.Radzen;
using Pellazo.Common.Resources;
using Radzen;
using Radzen.Blazor;

namespace Pellazo.Blazor.Tests;

public class TextDialogTests : BlazorTestContext
{
    [Theory]
    [InlineData(true, "Some text")]
    [InlineData(false, null)]
    public async Task TextDialog_ReturnsItsTextOnOkAndNullOnCancel(bool confirm, string? expected)
    {
        // The dialog markup appears inside this host, so every later Find searches the host.
        var host = Render<RadzenDialog>();
        var dialogs = Services.GetRequiredService<DialogService>();

        Task<dynamic?>? open = null;
        // OpenAsync runs on the renderer's dispatcher, and its task completes only when the dialog
        // closes, so it is saved here and awaited after the click.
        await host.InvokeAsync(() => { open = dialogs.OpenAsync<RzTextAreaDialog>(
            "Comment",
            new Dictionary<string, object?>
            {
                ["Name"] = "comment",
                ["Label"] = "Your comment",
                ["MinLength"] = 3,
                ["Value"] = "Some text",
            },
            DialogOptionsExtensions.CreateModal("edit")); });

        Assert.Contains("Your comment", host.Find(".rz-form-field-label").TextContent);
        // Falling back to the text content covers a textarea whose value is rendered as content
        // rather than as an attribute.
        Assert.Equal("Some text", host.Find("textarea").GetAttribute("value") ?? host.Find("textarea").TextContent);

        string command = confirm ? Localization.OkCommand : Localization.CancelCommand;
        // Single requires exactly one button whose text contains the localized command.
        host.FindAll("button").Single(b => b.TextContent.Contains(command)).Click();

        // The wait is capped at five seconds; the dynamic result is cast to string, giving the
        // text on OK and null on Cancel.
        Assert.Equal(expected, (string?)await open!.WaitAsync(TimeSpan.FromSeconds(5)));
    }
}
