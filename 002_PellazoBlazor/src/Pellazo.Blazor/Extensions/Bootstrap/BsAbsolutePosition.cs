using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Utils.Bootstrap;

namespace Pellazo.Blazor.Extensions.Bootstrap;

/// <summary>
/// Contains extension methods for the <see cref="BsAbsolutePosition"/> enumeration.
/// </summary>
public static class BsAbsolutePositionExtensions
{
    /// <summary>
    /// Returns the corresponding Bootstrap CSS class name for the given <paramref name="position"/>.
    /// </summary>
    /// <param name="position">The <see cref="BsAbsolutePosition"/> enumeration value to convert to a
    /// css class name.</param>
    /// <returns>A CSS class name corresponding to the specified <see cref="BsAbsolutePosition"/>.</returns>
    public static string ToCssClass(this BsAbsolutePosition position)
    {
        // None returns an empty string rather than a bare "position-absolute".
        if (position == BsAbsolutePosition.None)
        {
            return "";
        }

        // Bottom positions use top-100, placing the element at the parent's bottom edge. Plain
        // Start and End get no vertical class.
        string y = position switch
        {
            BsAbsolutePosition.Bottom or BsAbsolutePosition.BottomEnd or BsAbsolutePosition.BottomStart
                => "top-100",

            BsAbsolutePosition.Top or BsAbsolutePosition.TopEnd or BsAbsolutePosition.TopStart
                => "top-0",

            _ => ""
        };

        string x = position switch
        {
            BsAbsolutePosition.BottomEnd or BsAbsolutePosition.End or BsAbsolutePosition.TopEnd
                => "start-100",

            BsAbsolutePosition.BottomStart or BsAbsolutePosition.Start or BsAbsolutePosition.TopStart
                => "start-0",

            _ => ""
        };

        // BottomEnd gives "position-absolute top-100 start-100 translate-middle". Start gives
        // "position-absolute  start-0 translate-middle", with a double space where y is empty.
        return $"position-absolute {y} {x} translate-middle";
    }
}
