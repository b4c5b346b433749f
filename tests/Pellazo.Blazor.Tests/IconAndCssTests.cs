/*
 * Tests the icon set and the enum-to-CSS helpers directly, without a rendering context. Reflection
 * checks every icon set property, the service registration checks a default icon set and the
 * rejection of an unknown type name, and the theories and member data compare the Bootstrap and
 * Radzen class or style text that each enum value produces.
 */
using System.Text.RegularExpressions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Enumerations.Common;
using Pellazo.Blazor.Enumerations.Radzen;
using Pellazo.Blazor.Enumerations.Unified;
using Pellazo.Blazor.Enumerations.WebAwesome;
using Pellazo.Blazor.Extensions.Bootstrap;
using Pellazo.Blazor.Extensions.Common;
using Pellazo.Blazor.Extensions.Radzen;
using Pellazo.Blazor.Extensions.Unified;
using Pellazo.Blazor.Icons;
using Pellazo.Blazor.Utils.Bootstrap;
using Pellazo.Blazor.Utils.Common;

namespace Pellazo.Blazor.Tests;

public class IconAndCssTests
{
    [Fact]
    public void MaterialSymbols_NameEveryIconAndAliasInSnakeCase()
    {
        IIconSet icons = new MaterialSymbols();
        // Every property of IIconSet is read through reflection on the MaterialSymbols instance,
        // so any icon or alias that is added has to follow the pattern.
        var members = typeof(IIconSet).GetProperties();

        Assert.Equal(4268 + 42, members.Length);
        Assert.All(members, m => Assert.Matches("^[0-9a-z_]+$", (string)m.GetValue(icons)!));
        // The AddItem alias returns the same name as the AddBox icon.
        Assert.Equal(("add_box", "add_box"), (icons.AddItem, icons.AddBox));
    }

    [Fact]
    public void AddUwRadzen_RegistersTheConfiguredIconSetAndRejectsAnUnknownOne()
    {
        var services = new ServiceCollection();
        // An empty configuration registers MaterialSymbols as the icon set, and the test resolves
        // it from a created scope.
        services.AddUwRadzen(new ConfigurationBuilder().Build());
        Assert.IsType<MaterialSymbols>(services.BuildServiceProvider().CreateScope().ServiceProvider.GetRequiredService<IIconSet>());

        var unknown = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?> { ["RzSettings:Icons:ImplementingType"] = "No.Such.Type" }).Build();
        // The unknown type name fails during registration, not during resolution; Assert.Throws
        // requires the thrown type to be exactly Exception.
        Assert.Throws<Exception>(() => new ServiceCollection().AddUwRadzen(unknown));
    }

    /// <summary>
    /// Brand maps to primary and Neutral to secondary; an undefined value such as 99 gives empty
    /// strings for all three colours.
    /// </summary>
    [Theory]
    [InlineData(WaVariant.Brand, "text-bg-primary", "bg-primary", "text-primary")]
    [InlineData(WaVariant.Neutral, "text-bg-secondary", "bg-secondary", "text-secondary")]
    [InlineData(WaVariant.Success, "text-bg-success", "bg-success", "text-success")]
    [InlineData(WaVariant.Warning, "text-bg-warning", "bg-warning", "text-warning")]
    [InlineData(WaVariant.Danger, "text-bg-danger", "bg-danger", "text-danger")]
    [InlineData((WaVariant)99, "", "", "")]
    public void ColorConverter_GivesTheBootstrapColourOfEachVariant(WaVariant variant, string textBackground, string background, string text)
    {
        Assert.Equal(textBackground, BsColorConverter.DetermineTextBackgroundColor(variant).ToCssClass());
        Assert.Equal(background, BsColorConverter.DetermineBackgroundColor(variant).ToCssClass());
        Assert.Equal(text, BsColorConverter.DetermineTextColor(variant).ToCssClass());
    }

    [Fact]
    public void CssClassBuilder_LetsTheTextBackgroundColourReplaceTheOthers()
    {
        // With a text background colour given, it is the only class in the result and the text and
        // background colours are dropped.
        Assert.Equal("text-bg-danger", BsCssClassBuilder.GetCssClasses(BsTextColor.Primary, BsBackgroundColor.Success, BsTextBackgroundColor.Danger));
        // Without it, the text colour class comes before the background class, separated by a
        // space.
        Assert.Equal("text-primary bg-success", BsCssClassBuilder.GetCssClasses(BsTextColor.Primary, BsBackgroundColor.Success));
        Assert.Equal("", BsCssClassBuilder.GetCssClasses());
    }

    /// <summary>
    /// Each pair holds the text that was computed when the data was created and the text expected;
    /// the ! operators suppress nullability warnings for helpers that can return null.
    /// </summary>
    public static TheoryData<string, string> EnumTexts => new()
    {
        { EnumHelper.GetCssAttributeValue(WaAppearance.FilledOutlined), "filled-outlined" },
        { ButtonType.Submit.GetCssAttributeValue(), "submit" },
        { WaAttention.Pulse.GetCssAttributeValue(), "pulse" },
        { WaAttention.Bounce.ToCssClass(), "attention-bounce" },
        { BsAbsolutePosition.TopEnd.ToCssClass(), "position-absolute top-0 start-100 translate-middle" },
        { BsAbsolutePosition.None.ToCssClass(), "" },
        { (Margins.Top | Margins.Start).ToCssClasses(), "ms-2 mt-2" },
        { BsButtonVariant.Warning.ToCssClass(isOutlined: true), "btn-outline-warning" },
        { ComponentSize.Large.ToCssClass("btn"), "btn-lg" },
        { ComponentSize.Medium.ToCssClass("btn"), "" },
        { IconSize.Small.ToCssClass(), "uw-rz-icon-size-small" },
        { WidthMode.Maximum.ToCssStyle("5rem")!, "max-width: 5rem;" },
        { CardStyle.Warning.ToCssClassSuffix()!, "warning" },
        { CardStyle.Danger.ToIconStyle().ToString(), "Danger" },
    };

    [Theory]
    [MemberData(nameof(EnumTexts))]
    public void EnumExtensions_WriteTheirCssText(string actual, string expected)
    {
        Assert.Equal(expected, actual);
    }

    [Fact]
    public void EnumExtensions_LeaveOutWhatHasNoText()
    {
        // Exact with no width yields null rather than an empty style, and Base has no suffix.
        Assert.Null(WidthMode.Exact.ToCssStyle(null));
        Assert.Null(CardStyle.Base.ToCssClassSuffix());
    }
}
