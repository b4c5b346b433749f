/*
 * Shared base for the Radzen wrapper components that derives a CSS class from the component's
 * runtime type name and merges it with any caller-supplied "class" attribute. OnParametersSet
 * recomputes the merged class and a copy of the unmatched attributes without "class", so markup
 * can spread AttributesWithoutClass and set CssClass separately without the caller's class
 * overwriting the base one. GetCssClass builds on that merged value.
 */
using Microsoft.AspNetCore.Components;

using Pellazo.Common.Text;

namespace Pellazo.Blazor.Components.Radzen.Abstractions;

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
    /// Before the first OnParametersSet has run, this falls back to the bare base class.
    /// </summary>
    protected string CssClass => _cssClass ?? BaseCssClass;

    /// <summary>
    /// Computed once per instance and cached, because the runtime type never changes.
    /// </summary>
    protected virtual string BaseCssClass => _baseCssClass ??= BuildBaseCssClass();

    protected override void OnParametersSet()
    {
        base.OnParametersSet();

        string? additionalCssClass = AdditionalAttributes is not null
                                     && AdditionalAttributes.TryGetValue(
                                         "class",
                                         out object? additionalCssClassValue)
                                         ? additionalCssClassValue?.ToString()
                                         : null;

        // For example, a caller class of "wide" on a component with base class "uw-rz-pager" gives
        // "uw-rz-pager wide".
        _cssClass = string.IsNullOrWhiteSpace(additionalCssClass)
            ? BaseCssClass
            : $"{BaseCssClass} {additionalCssClass}";

        // The class key is dropped case-insensitively, so no variant of "class" reaches the spread
        // attributes and competes with CssClass.
        _attributesWithoutClass = AdditionalAttributes?
                                  .Where(static a => !string.Equals(
                                             a.Key,
                                             "class",
                                             StringComparison.OrdinalIgnoreCase))
                                  .ToDictionary(
                                      static a => a.Key,
                                      static a => a.Value);
    }

    /// <summary>
    /// Extra classes that are null, empty or whitespace are skipped, so GetCssClass(null, "active")
    /// yields CssClass followed by " active".
    /// </summary>
    protected string GetCssClass(params string?[] extraClasses)
    {
        List<string?> cssClasses = [CssClass];
        cssClasses.AddRange(extraClasses.Where(static c => !string.IsNullOrWhiteSpace(c)));

        IEnumerable<string> cssClassNames = new NonNullEnumerable<string>(cssClasses!);

        return string.Join(" ", cssClassNames);
    }

    private string BuildBaseCssClass()
    {
        string typeName = GetType().Name;

        // Remove "Rz" from names like RzPager → pager
        if (typeName.StartsWith("Rz", StringComparison.Ordinal))
        {
            typeName = typeName.Substring("Rz".Length);
        }

        // The result is CssClassPrefix plus the kebab-cased remainder of the type name.
        string componentName = typeName.ToKebabCase();

        return $"{CssClassPrefix}{componentName}";
    }
}
