using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Pellazo.Blazor.Components.Bootstrap;
using Pellazo.Blazor.Components.Common;
using Pellazo.Blazor.Components.FontAwesome;
using Pellazo.Blazor.Components.Unified;
using Pellazo.Blazor.Components.WebAwesome;
using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Enumerations.Common;
using Pellazo.Blazor.Enumerations.WebAwesome;
using Pellazo.Blazor.Models.Common;
using Pellazo.Blazor.Models.ViewModels.Unified;

namespace Pellazo.Blazor.Tests;

/// <summary>
/// Checks the unified components, which render Bootstrap markup and Web Awesome elements from one
/// view model, along with the separate Bootstrap, Web Awesome and Font Awesome components. The
/// constructor sets the Font Awesome style in the configuration, and the icon assertions expect it.
/// The badge test shows how an options scope limits which sources render.
/// </summary>
public class UnifiedKitTests : BlazorTestContext
{
    /// <summary>
    /// The "solid" style set here appears as the "fa-solid" class in the icon assertions of this
    /// class.
    /// </summary>
    public UnifiedKitTests()
        : base(new Dictionary<string, string?> { ["UwOptions:FaStyle"] = "solid" })
    {
    }

    [Fact]
    public void UwButton_WithHref_RendersABootstrapLinkAndAWebAwesomeButtonThatBothClick()
    {
        int clicks = 0;
        // Setting Href makes the Bootstrap part render a link with a button role instead of a
        // button.
        var model = new UwButtonViewModel { Href = "/docs", Variant = WaVariant.Success, EndDecorationIcon = "arrow-right" };
        var cut = Render<UwButton>(p => p
            .Add(b => b.Model, model)
            .Add(b => b.OnClick, (MouseEventArgs _) => clicks++)
            .AddChildContent("Go"));

        var link = cut.Find("a");
        Assert.Equal(("/docs", "button", "btn btn-success"), (link.GetAttribute("href"), link.GetAttribute("role"), link.ClassName));
        Assert.Equal("Go", link.TextContent);
        // The end decoration icon carries the configured style, the icon name and "ms-2", which
        // spaces it after the text.
        Assert.Equal("fa-thumbprint fa-solid fa-arrow-right ms-2", link.QuerySelector("i")!.ClassName);
        // The same model also renders a Web Awesome button with the same href and variant.
        var waButton = cut.Find("wa-button");
        Assert.Equal(("/docs", "success"), (waButton.GetAttribute("href"), waButton.GetAttribute("variant")));

        link.Click();
        waButton.Click();

        // Both elements invoke the same OnClick, so two clicks give a count of 2.
        Assert.Equal(2, clicks);
    }

    [Fact]
    public void BsButton_RendersItsParametersAndRunsOnClick()
    {
        int clicks = 0;
        var cut = Render<BsButton>(p => p
            .Add(b => b.Variant, BsButtonVariant.Danger)
            .Add(b => b.IsOutlined, true)
            .Add(b => b.OnClick, (MouseEventArgs _) => clicks++)
            .AddChildContent("Delete"));

        var button = cut.Find("button");
        Assert.Equal(("btn btn-outline-danger", "button"), (button.ClassName, button.GetAttribute("type")));
        button.Click();
        Assert.Equal(1, clicks);

        // The re-render passes only IsEnabled, and the variant and outline set earlier stay on the
        // component.
        cut.Render(p => p.Add(b => b.IsEnabled, false));

        Assert.True(cut.Find("button").HasAttribute("disabled"));
    }

    [Fact]
    public void Badges_RenderTheSourcesOfTheirScope()
    {
        // The scope restricts the sources to Bootstrap, so the badge inside it renders the span
        // but no wa-badge.
        var bootstrapOnly = Render<UwOptionsScope>(p => p
            .Add(s => s.Options, new UwOptions { Sources = ComponentSources.Bootstrap })
            .AddChildContent<UwBadge>(b => b
                .Add(x => x.Model, new UwBadgeViewModel { IsVisible = true, Variant = WaVariant.Warning, Pill = true })
                .AddChildContent("3")));
        // Without a scope both sources render, and the default variant becomes "text-bg-primary"
        // on the span and "brand" on the wa-badge.
        var both = Render<UwBadge>(p => p.Add(x => x.Model, new UwBadgeViewModel { IsVisible = true }).AddChildContent("4"));
        // IsVisible defaults to false, so the badge renders no markup at all.
        var hidden = Render<UwBadge>(p => p.Add(x => x.Model, new UwBadgeViewModel()));

        Assert.Equal("badge text-bg-warning rounded-pill", bootstrapOnly.Find("span").ClassName);
        Assert.Empty(bootstrapOnly.FindAll("wa-badge"));
        Assert.Equal(("badge text-bg-primary", "brand"), (both.Find("span").ClassName, both.Find("wa-badge").GetAttribute("variant")));
        Assert.Equal("", hidden.Markup);
    }

    [Fact]
    public void BsBadge_AppliesItsColourParameters()
    {
        var cut = Render<BsBadge>(p => p
            .Add(b => b.BackgroundColor, BsBackgroundColor.Danger)
            .Add(b => b.TextColor, BsTextColor.Secondary)
            .AddChildContent("New"));

        // The text colour class comes before the background colour class.
        Assert.Equal("badge text-secondary bg-danger", cut.Find("span").ClassName);
    }

    [Fact]
    public void WaBreadcrumb_RendersItsSeparatorAsText()
    {
        var cut = Render<WaBreadcrumb>(p => p.Add(b => b.Label, "Path").AddChildContent("<wa-breadcrumb-item>Home</wa-breadcrumb-item>"));
        Assert.Equal("Path", cut.Find("wa-breadcrumb").GetAttribute("label"));

        var model = new UwBreadcrumbViewModel { IsVisible = true, Separator = "/" };
        var unified = Render<UwBreadcrumb>(p => p.Add(b => b.Model, model));

        // The separator text goes into an element in the separator slot of the Web Awesome
        // breadcrumb.
        Assert.Equal("/", unified.Find("wa-breadcrumb [slot=separator]").TextContent);
        // The same model also renders a Bootstrap breadcrumb list.
        Assert.Equal("breadcrumb", unified.Find("nav ol").ClassName);
    }

    [Fact]
    public void FaIcon_UsesThePackAndStyleOfTheOptions()
    {
        var cut = Render<FaIcon>(p => p.Add(i => i.Name, "house"));

        Assert.Equal("fa-thumbprint fa-solid fa-house", cut.Find("i").ClassName);
    }
}
