using Microsoft.UI.Xaml;

namespace Pellazo.Desktop.WinUi.Controls;

public static class FrameworkElementExtensions
{
    /// <summary>
    /// Returns a <see cref="Task"/> that completes once the element
    /// has been loaded into the visual tree.
    /// </summary>
    /// <param name="element">The element to observe.</param>
    public static Task WaitForLoadedAsync(this FrameworkElement element)
    {
        // An element that is already loaded completes at once, because Loaded would not be raised
        // again and the task would never finish.
        if (element.IsLoaded)
        {
            return Task.CompletedTask;
        }

        var tcs = new TaskCompletionSource();
        RoutedEventHandler? handler = null;

        // The handler removes itself before completing, so a later reload cannot call SetResult a
        // second time and throw.
        handler = (_, _) =>
        {
            element.Loaded -= handler!;
            tcs.SetResult();
        };

        element.Loaded += handler;
        return tcs.Task;
    }
}
