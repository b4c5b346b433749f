using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Utils.Bootstrap;

namespace Pellazo.Blazor.Extensions.Bootstrap;

/// <summary>
/// ToCssClass turns None into an empty string, so Join leaves it out. Any other value becomes the
/// prefix plus the kebab-cased member name. For example, Primary gives "btn-primary", or
/// "btn-outline-primary" when outlined.
/// </summary>
public static class BsButtonVariantExtensions
{
    /// <summary>
    /// Returns the corresponding Bootstrap CSS class name for the given <paramref name="variant"/>.
    /// </summary>
    /// <param name="variant">The <see cref="BsButtonVariant"/> enumeration value to convert to
    /// a css class name.</param>
    /// <param name="isOutlined">If true, applies the outline style; otherwise, applies the normal style.</param>
    /// <returns>A CSS class name corresponding to the specified <see cref="BsButtonVariant"/>.</returns>
    /// <example>
    /// <code>
    /// BsButtonVariant variant = BsButtonVariant.Primary;
    /// string cssClass = variant.ToCssClass();
    /// </code>
    /// </example>
    public static string ToCssClass(this BsButtonVariant variant, bool isOutlined) =>
        variant == BsButtonVariant.None
            ? ""
            : BsCssClassBuilder.GetCssClass<BsButtonVariant>(isOutlined ? "btn-outline" : "btn", variant);
}
