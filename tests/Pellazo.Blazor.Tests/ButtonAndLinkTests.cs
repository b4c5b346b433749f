/*
 * Checks that the button and link components render their localized captions, run their click
 * handlers, navigate to their paths, and wrap themselves in a stack only on request. Each test
 * renders one component through the shared context, which registers the library's services from an
 * empty configuration.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Pellazo.Blazor.Components.Radzen.Buttons;
using Pellazo.Blazor.Components.Radzen.Links;
using Pellazo.Common.Resources;

namespace Pellazo.Blazor.Tests;

public class ButtonAndLinkTests : BlazorTestContext
{
    [Fact]
    public void SaveButton_ShowsLocalizedTextAndRunsClick()
    {
        int clicks = 0;
        // The handler only increments a local counter, so the final assertion can tell exactly how
        // many clicks reached it.
        var cut = Render<RzSaveButton>(p => p.Add(b => b.Click, (MouseEventArgs _) => clicks++));

        var button = cut.Find("button");
        Assert.Equal("submit", button.GetAttribute("type"));
        Assert.Contains(Localization.SaveCommand, button.TextContent);
        // The button text has to contain the literal "save" as well as the localized caption, so
        // both must appear in the rendered content.
        Assert.Contains("save", button.TextContent);

        button.Click();

        Assert.Equal(1, clicks);
    }

    [Fact]
    public void AddButton_NavigatesToItsPathWhenClicked()
    {
        var cut = Render<RzAddButton>(p => p.Add(b => b.Path, "/items/new"));

        Assert.Contains(Localization.AddItemCommand, cut.Markup);
        cut.Find("button").Click();

        // bUnit's navigation manager keeps an absolute URI that includes its base address, so only
        // the end of it is compared with the path.
        Assert.EndsWith("/items/new", Services.GetRequiredService<NavigationManager>().Uri);
    }

    /// <summary>
    /// Each case pairs the flag with the number of stack elements expected: true gives one and
    /// false gives none.
    /// </summary>
    [Theory]
    [InlineData(true, 1)]
    [InlineData(false, 0)]
    public void LinkButton_WrapsItselfInAStackOnlyWhenAsked(bool renderStack, int stacks)
    {
        var cut = Render<RzLinkButton>(p => p
            .Add(b => b.Path, "/home")
            .Add(b => b.Text, "Home")
            .Add(b => b.RenderStack, renderStack));

        Assert.Equal(stacks, cut.FindAll(".rz-stack").Count);
    }

    [Fact]
    public void EditLink_RendersALocalizedLinkToItsPath()
    {
        var cut = Render<RzEditLink>(p => p.Add(l => l.Path, "/items/7"));

        var link = cut.Find("a");
        Assert.Equal("/items/7", link.GetAttribute("href"));
        Assert.Contains(Localization.EditCommand, link.TextContent);
    }
}
