using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;

namespace Pellazo.Desktop.WinUi.Toolbox;

/// <summary>
/// The entry point of the Toolbox.
/// </summary>
public static class Program
{
    /// <summary>
    /// Starts the application on a single-threaded apartment with a dispatcher queue synchronization context.
    /// </summary>
    /// <param name="args">The command line arguments.</param>
    [STAThread]
    public static void Main(string[] args)
    {
        WinRT.ComWrappersSupport.InitializeComWrappers();

        Application.Start(_ =>
        {
            var context = new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread());
            SynchronizationContext.SetSynchronizationContext(context);

            new App();
        });
    }
}
