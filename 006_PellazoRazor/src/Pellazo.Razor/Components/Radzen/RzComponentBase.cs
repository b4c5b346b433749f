/*
 * Gives Radzen wrappers a CSS class built from their type name: uw-rz- plus the kebab-cased name
 * with any leading Rz removed, cached per instance. On every parameter set, any class the caller
 * passes is appended to that base class. A copy of the extra attributes without class is also
 * kept. Derived components can then render CssClass and AttributesWithoutClass together without
 * losing the base class.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Pellazo.Common.Text;

namespace Pellazo.Razor.Components.Radzen;

public abstract class RzComponentBase : ComponentBase
{
    public const string CssClassPrefix = "uw-rz-";

    private string? _baseCssClass;
    private IReadOnlyDictionary<string, object>? _attributesWithoutClass;
    private string? _cssClass;

    [Parameter(CaptureUnmatchedValues = true)]
    public IReadOnlyDictionary<string, object>? AdditionalAttributes { get; set; }

    protected IReadOnlyDictionary<string, object>? AttributesWithoutClass => _attributesWithoutClass;

    /// <summary>
    /// Before OnParametersSet has run, this falls back to the base class alone.
    /// </summary>
    protected string CssClass => _cssClass ?? BaseCssClass;

    protected virtual string BaseCssClass =>
        _baseCssClass ??= BuildBaseCssClass();

    protected override void OnParametersSet()
    {
        base.OnParametersSet();

        // value?.ToString turns a non-string class value into text, and a null value counts as no
        // custom class.
        var customClass = AdditionalAttributes is not null &&
                          AdditionalAttributes.TryGetValue("class", out var value)
            ? value?.ToString()
            : null;

        _cssClass = string.IsNullOrWhiteSpace(customClass)
            ? BaseCssClass
            : $"{BaseCssClass} {customClass}";

        // Removal ignores case, so a Class or CLASS key is dropped as well.
        _attributesWithoutClass = AdditionalAttributes is null
            ? null
            : AdditionalAttributes
                .Where(a => !string.Equals(a.Key, "class", System.StringComparison.OrdinalIgnoreCase))
                .ToDictionary(a => a.Key, a => a.Value);
    }

    /// <summary>
    /// Blank extras are skipped: with CssClass uw-rz-a, GetCssClass("active", " ") returns uw-rz-a
    /// active.
    /// </summary>
    protected string GetCssClass(params string[] extraClasses)
    {
        var classes = new List<string> { CssClass };
        classes.AddRange(extraClasses.Where(c => !string.IsNullOrWhiteSpace(c)));
        return string.Join(" ", classes);
    }

    private string BuildBaseCssClass()
    {
        var typeName = GetType().Name;

        // The comparison is ordinal, so only an exact Rz prefix is removed; rz or RZ stays in the
        // name.
        if (typeName.StartsWith("Rz", System.StringComparison.Ordinal))
        {
            typeName = typeName.Substring("Rz".Length);
        }

        var kebab = typeName.ToKebabCase();

        return $"{CssClassPrefix}{kebab}";
    }
}
