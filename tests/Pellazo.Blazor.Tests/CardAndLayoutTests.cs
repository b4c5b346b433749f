/*
 * Verifies the CSS classes and inline styles that the card, icon, stack, text and loading
 * indicator components emit. The constructor feeds a stack gap into the configuration, and the
 * stack tests read that value back. Each test checks class lists or style strings rather than full
 * markup.
 */
using Pellazo.Blazor.Components.Radzen.Cards;
using Pellazo.Blazor.Components.Radzen.Icons;
using Pellazo.Blazor.Components.Radzen.Indicators;
using Pellazo.Blazor.Components.Radzen.Stacks;
using Pellazo.Blazor.Components.Radzen.Texts;
using Pellazo.Blazor.Enumerations.Radzen;
using Radzen;

namespace Pellazo.Blazor.Tests;

public class CardAndLayoutTests : BlazorTestContext
{
    /// <summary>
    /// The vertical gap of "3px" set here becomes the default for vertical stacks, and
    /// Stack_TakesItsGapFromTheSettingsUnlessGiven depends on it.
    /// </summary>
    public CardAndLayoutTests()
        : base(new Dictionary<string, string?> { ["RzSettings:Stacks:VerticalGap"] = "3px" })
    {
    }

    [Fact]
    public void Card_RendersItsStyleTextsAndAlignments()
    {
        var cut = Render<RzCard>(p => p
            .Add(c => c.CardStyle, CardStyle.Danger)
            .Add(c => c.TitleText, "Title")
            .Add(c => c.TitleIcon, "home")
            .Add(c => c.SubTitleText, "Sub")
            .Add(c => c.SubTitleTextAlign, TextAlign.Center)
            .Add(c => c.ContentText, "Body")
            .Add(c => c.ContentTextAlign, TextAlign.Right)
            .AddUnmatched("class", "mine"));

        var card = cut.Find(".rz-card");
        // Border classes are filtered out so that the check does not depend on them; Assert.Equal
        // compares the remaining sequence in order, so the caller's "mine" must come before the
        // style suffix "uw-rz-card-danger".
        Assert.Equal(["rz-card", "rz-variant-filled", "uw-rz-card", "mine", "uw-rz-card-danger"], card.ClassList.Where(c => !c.StartsWith("rz-border")));
        Assert.Contains("Title", card.TextContent);
        // The title icon is expected to carry the large size class, even though the test only
        // supplies its name.
        Assert.Contains("uw-rz-icon-size-large", cut.Find(".rzi").ClassName);
        // Single also proves that exactly one subtitle element is rendered.
        Assert.Contains("rz-text-align-center", cut.FindAll(".rz-text-subtitle1").Single().ClassName);
        // Last takes the final h5 element, which the test treats as the content text carrying the
        // right alignment.
        Assert.Contains("rz-text-align-right", cut.FindAll(".rz-text-h5").Last().ClassName);
    }

    [Fact]
    public void IconWithSize_KeepsTheCallersClassBesideTheSizeClass()
    {
        var cut = Render<RzIconWithSize>(p => p
            .Add(i => i.Icon, "star")
            .Add(i => i.IconSize, IconSize.Small)
            .AddUnmatched("class", "mine"));

        var classes = cut.Find(".rzi").ClassList;
        Assert.Contains("mine", classes);
        Assert.Contains("uw-rz-icon-size-small", classes);
    }

    [Fact]
    public void Stack_TakesItsGapFromTheSettingsUnlessGiven()
    {
        var fromSettings = Render<RzStack>(p => p.Add(s => s.Orientation, Orientation.Vertical));
        var explicitGap = Render<RzStack>(p => p.Add(s => s.Orientation, Orientation.Vertical).Add(s => s.Gap, "9px"));

        // The first stack takes its gap from the configured "3px", and the second one overrides it
        // with its own "9px".
        Assert.Contains("--rz-gap:3px", fromSettings.Find(".rz-stack").GetAttribute("style"));
        Assert.Contains("--rz-gap:9px", explicitGap.Find(".rz-stack").GetAttribute("style"));
    }

    [Fact]
    public void Stack_AddsItsWidthAfterTheCallersStyle()
    {
        var cut = Render<RzStack>(p => p
            .Add(s => s.Style, "color: red")
            .Add(s => s.Width, "5rem")
            .Add(s => s.WidthMode, WidthMode.Maximum));

        // The width style is appended after the caller's style and separated by "; ", so "color:
        // red" and "max-width: 5rem;" must appear in that order.
        Assert.Contains("color: red; max-width: 5rem;", cut.Find(".rz-stack").GetAttribute("style"));
    }

    [Fact]
    public void Text_ColoursItsForegroundAndBackground()
    {
        var cut = Render<RzText>(p => p
            .Add(t => t.Text, "Hello")
            .Add(t => t.TextForegroundStyle, TextColorStyle.Danger)
            .Add(t => t.TextBackgroundStyle, TextColorStyle.Info));

        var classes = cut.Find(".rz-text-body1").ClassList;
        Assert.Contains("rz-color-danger", classes);
        Assert.Contains("rz-background-color-info", classes);
    }

    [Fact]
    public void LoadingIndicator_RendersATableOfSkeletonsForTheTableVariant()
    {
        var cut = Render<RzLoadingIndicator>(p => p
            .Add(l => l.IndicatorVariant, IndicatorVariant.Table)
            .Add(l => l.TableColumns, 3)
            .Add(l => l.TableRows, 2));

        // Three columns and two rows are expected to give 9 skeletons, which is three columns
        // times three rows, one row more than TableRows.
        Assert.Equal(9, cut.FindAll(".rz-skeleton").Count);
    }
}
