using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Pellazo.Desktop.WinUi.Converters;

/// <summary>
/// Converts boolean values to theme-aware status brushes for WinUI foreground usage.
/// Designed to be theme-responsive for light/dark/custom themes.
/// </summary>
public sealed partial class BooleanToStatusBrushConverter : IValueConverter
{
    /// <summary>
    /// Both keys are looked up in Application.Current.Resources and must name Brush resources
    /// there; a missing key or a non-Brush value gives a transparent brush.
    /// </summary>
    public string TrueKey { get; set; } = "SystemFillColorSuccessBackgroundBrush";
    public string FalseKey { get; set; } = "SystemFillColorCriticalBackgroundBrush";

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // A null or non-bool value counts as false, so it gets the FalseKey brush, or the TrueKey
        // brush when inverted.
        var boolean = value is bool b && b;

        // Optional inversion support via ConverterParameter
        var invert = false;
        // Only a string that bool.TryParse accepts, such as "True", changes anything; other
        // parameters leave the value uninverted.
        if (parameter is string paramStr && bool.TryParse(paramStr, out var invertParam))
        {
            invert = invertParam;
        }
        if (invert)
        {
            boolean = !boolean;
        }

        var resourceKey = boolean ? TrueKey : FalseKey;

        // Fetch from theme resources (ThemeDictionaries: Default/Light/HighContrast/custom)
        if (Application.Current?.Resources.TryGetValue(resourceKey, out var resource) == true && resource is Brush brush)
        {
            return brush;
        }

        // Fallback if resource missing
        return new SolidColorBrush(Colors.Transparent);
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}
