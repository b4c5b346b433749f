using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Pellazo.Common.Abstractions;

namespace Pellazo.Desktop.WinUi.Views;

/// <summary>
/// A page that shows a view model, activates it while loaded and initializes it when it is shown.
/// </summary>
/// <typeparam name="TViewModel">The type of the view model.</typeparam>
public class PageWithViewModelBase<TViewModel> : Page
    where TViewModel : class
{
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="PageWithViewModelBase{TViewModel}"/> class.
    /// </summary>
    /// <param name="viewModel">The view model of the page.</param>
    public PageWithViewModelBase(TViewModel viewModel)
    {
        ViewModel = viewModel;
        DataContext = viewModel;

        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the view model of the page.
    /// </summary>
    public TViewModel ViewModel { get; }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Activates the view model and initializes it.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel is ObservableRecipient recipient)
        {
            recipient.IsActive = true;
        }

        if (ViewModel is IAsyncInitializable initializable)
        {
            await initializable.InitializeAsync();
        }
    }

    /// <summary>
    /// Deactivates the view model.
    /// </summary>
    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel is ObservableRecipient recipient)
        {
            recipient.IsActive = false;
        }
    }

    #endregion
}
