/*
 * Maps a bool to Visible or Collapsed and back for XAML bindings; a "True"/"False" string
 * ConverterParameter flips the mapping in both directions.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Pellazo.Desktop.WinUi.Converters;

/// <summary>
/// Converts boolean values to Visibility and back.
/// </summary>
public sealed partial class BooleanToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        bool boolean;
        // A non-bool value, including null, returns Collapsed before inversion, so even an
        // inverted binding hides it.
        if (value is not bool b)
        {
            return Visibility.Collapsed;
        }
        boolean = b;

        // Optional inversion support via ConverterParameter
        var invert = false;
        // A non-string or unparseable parameter leaves inversion off.
        if (parameter is string paramStr && bool.TryParse(paramStr, out var invertParam))
        {
            invert = invertParam;
        }
        if (invert)
        {
            boolean = !boolean;
        }

        // Example: value true with parameter "True" yields Collapsed.
        return boolean ? Visibility.Visible : Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        // A non-Visibility value returns false, ignoring inversion.
        if (value is not Visibility visibility)
        {
            return false;
        }

        var boolean = visibility == Visibility.Visible;

        // Optional inversion
        if (parameter is string paramStr && bool.TryParse(paramStr, out var invert) && invert)
        {
            boolean = !boolean;
        }

        return boolean;
    }
}
