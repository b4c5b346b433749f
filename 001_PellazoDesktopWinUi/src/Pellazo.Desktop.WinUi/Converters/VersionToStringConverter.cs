using Microsoft.UI.Xaml.Data;

namespace Pellazo.Desktop.WinUi.Converters;

/// <summary>
/// Converts <see cref="Version"/> values to strings and vice versa for XAML TwoWay bindings.
/// </summary>
public sealed partial class VersionToStringConverter : IValueConverter
{
    /// <summary>
    /// Converts a <see cref="Version"/> instance to a string representation.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is Version v ? v.ToString() : string.Empty;

    /// <summary>
    /// Converts a string back into a <see cref="Version"/> instance.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => value is string s && Version.TryParse(s, out var version)
            ? version
            : new Version();
}
