/*
 * Looks up named styles in the running application's resource dictionary and exposes them as
 * static properties. Each property re-reads the dictionary through TryGetStyle on every access, so
 * nothing is cached, and Application.Current must exist before any property is read.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace Pellazo.Desktop.WinUi.Services;

/// <summary>
/// 提供供应用程序内使用的资源。
/// </summary>
public static class StyleService
{
    public const string CodeTextBoxStyleName = "CodeTextBox";
    public const string CriticalTextBlockStyleName = "CriticalTextBlock";
    public const string IconButtonStyleName = "IconButton";
    public const string MutedTextBlockStyleName = "MutedTextBlock";

    /// <summary>
    /// Gives null instead of throwing when the key is absent or holds something other than a Style,
    /// so callers must handle null.
    /// </summary>
    public static Microsoft.UI.Xaml.Style CodeTextBoxStyle => StyleService.TryGetStyle(StyleService.CodeTextBoxStyleName);
    public static Microsoft.UI.Xaml.Style CriticalTextBlockStyle => StyleService.TryGetStyle(StyleService.CriticalTextBlockStyleName);
    public static Microsoft.UI.Xaml.Style IconButtonStyle => StyleService.TryGetStyle(StyleService.IconButtonStyleName);
    public static Microsoft.UI.Xaml.Style MutedTextBlockStyle => StyleService.TryGetStyle(StyleService.MutedTextBlockStyleName);

    public static Microsoft.UI.Xaml.Style TryGetStyle(string name)
    {
        if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(name, out var value) && value is Microsoft.UI.Xaml.Style result)
        {
            return result;
        }

        return null;
    }
}
