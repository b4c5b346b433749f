using Microsoft.AspNetCore.Components;
using Radzen.Blazor;
using Pellazo.Razor.Enumerations.Radzen;
using Pellazo.Razor.Extensions.Radzen;

namespace Pellazo.Razor.Components.Radzen;

/// <summary>
/// A <see cref="RadzenStack"/> with <see cref="WidthMode"/> support.
/// </summary>
/// <remarks>
/// Pair <see cref="Width"/> with <see cref="WidthMode"/> and the wrapper appends the
/// matching CSS to the inline <c>style</c> attribute, after any existing styles.
/// </remarks>
public sealed class RzStack : RadzenStack
{
    /// <summary>
    /// A CSS size value (<c>"100%"</c>, <c>"40px"</c>, <c>"10em"</c>, ...).
    /// Interpretation depends on <see cref="WidthMode"/>.
    /// </summary>
    [Parameter] public string? Width { get; set; }

    /// <summary>
    /// How <see cref="Width"/> is applied to the rendered element.
    /// </summary>
    [Parameter] public WidthMode? WidthMode { get; set; }

    /// <summary>
    /// Inline style string. Maintains <see cref="RadzenStack"/>'s native semantics by
    /// default. When both <see cref="Width"/> and <see cref="WidthMode"/> are supplied,
    /// the wrapper emits the generated width CSS to the style attribute, after any
    /// existing styles.
    /// </summary>
    public override string? Style
    {
        // The getter recomputes on every read while the setter stores only the caller's value.
        // Width CSS is therefore never appended twice.
        get => BuildStyle();
        set => base.Style = value;
    }

    private string? BuildStyle()
    {
        // Width and WidthMode are both required, and either one alone leaves the style untouched.
        if (Width is null || WidthMode is null)
        {
            return base.Style;
        }

        var generated = WidthMode.Value.ToCssStyle(Width);

        if (string.IsNullOrWhiteSpace(base.Style))
        {
            return generated;
        }

        // Trailing whitespace and semicolons are trimmed so exactly one "; " separates the parts.
        // For example, "color: red; " becomes "color: red; " followed by the generated CSS.
        return $"{base.Style.TrimEnd().TrimEnd(';')}; {generated}";
    }
}
