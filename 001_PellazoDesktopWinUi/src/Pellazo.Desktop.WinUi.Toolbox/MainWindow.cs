using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Pellazo.Desktop.WinUi.Abstractions;
using Pellazo.Desktop.WinUi.Abstractions.Plugins;
using Pellazo.Desktop.WinUi.IO;
using Pellazo.Desktop.WinUi.Services.Implementation;
using WinRT.Interop;

namespace Pellazo.Desktop.WinUi.Toolbox;

/// <summary>
/// The main window: the navigation of every plugin and the page of the selected item.
/// </summary>
public sealed class MainWindow : Window
{
    #region Constants

    /// <summary>
    /// The company folder of the settings.
    /// </summary>
    private const string CompanyName = "Pellazo";

    /// <summary>
    /// The application folder of the settings.
    /// </summary>
    private const string AppName = "Toolbox";

    #endregion

    #region Fields

    /// <summary>
    /// The dialog service shared by all plugins.
    /// </summary>
    private readonly DialogService _dialogService = new();

    /// <summary>
    /// The navigation of all plugins.
    /// </summary>
    private readonly NavigationView _navigationView;

    /// <summary>
    /// The host of the page of the selected item.
    /// </summary>
    private readonly ContentControl _pageHost;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="MainWindow"/> class.
    /// </summary>
    public MainWindow()
    {
        Title = "Pellazo Toolbox";

        _pageHost = new ContentControl
        {
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            VerticalContentAlignment = VerticalAlignment.Stretch,
            Padding = new Thickness(24)
        };

        _navigationView = new NavigationView
        {
            Content = _pageHost,
            IsBackButtonVisible = NavigationViewBackButtonVisible.Collapsed,
            IsSettingsVisible = false
        };
        _navigationView.SelectionChanged += OnSelectionChanged;
        _navigationView.Loaded += OnLoaded;

        Content = _navigationView;

        _dialogService.InitializeWindowHandle(WindowNative.GetWindowHandle(this));
        _dialogService.SetXamlRootProvider(() => Content.XamlRoot);
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Loads and initializes the plugins once the window content can show dialogs.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        _navigationView.Loaded -= OnLoaded;

        try
        {
            var app = (App)Application.Current;
            var toolboxVersion = typeof(MainWindow).Assembly.GetName().Version!;
            var settingsStore = new PluginSettingsFileStore(CompanyName, AppName);

            var plugins = PluginCatalog.Discover(AppContext.BaseDirectory, toolboxVersion);

            foreach (var assembly in plugins.Select(p => p.GetType().Assembly).Distinct())
            {
                app.AddMetadataProviders(assembly);
            }

            foreach (var plugin in plugins)
            {
                plugin.Initialize(settingsStore, _dialogService);

                var item = CreateNavigationViewItem(plugin, plugin.RootNavigationItem);
                item.IsExpanded = true;
                _navigationView.MenuItems.Add(item);
            }
        }
        catch (Exception ex)
        {
            await _dialogService.ShowExceptionDialogAsync(ex);
        }
    }

    /// <summary>
    /// Shows the page of the selected item.
    /// </summary>
    private async void OnSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        if (args.SelectedItemContainer?.Tag is not NavigationTarget { Item.PageType: { } pageType } target)
        {
            return;
        }

        try
        {
            _pageHost.Content = target.Plugin.CreatePage(pageType);
        }
        catch (Exception ex)
        {
            await _dialogService.ShowExceptionDialogAsync(ex);
        }
    }

    #endregion

    #region Helpers

    /// <summary>
    /// Creates the navigation view item of a plugin navigation item and of its children.
    /// </summary>
    /// <param name="plugin">The plugin that creates the item's page.</param>
    /// <param name="item">The plugin navigation item.</param>
    /// <returns>The navigation view item, enabled while the plugin navigation item is.</returns>
    private static NavigationViewItem CreateNavigationViewItem(IPlugin plugin, IPluginNavigationItem item)
    {
        var icon = new FontIcon { Glyph = item.FontIcon.Glyph };
        if (item.FontIcon.FontFamily is not null)
        {
            icon.FontFamily = new FontFamily(item.FontIcon.FontFamily);
        }

        var viewItem = new NavigationViewItem
        {
            Content = item.Title,
            Icon = icon,
            IsEnabled = item.IsEnabled,
            SelectsOnInvoked = item.PageType is not null,
            Tag = new NavigationTarget(plugin, item)
        };

        if (item is INotifyPropertyChanged notifier)
        {
            notifier.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName is null or "" or nameof(IPluginNavigationItem.IsEnabled))
                {
                    viewItem.IsEnabled = item.IsEnabled;
                }
            };
        }

        foreach (var child in item.Children)
        {
            viewItem.MenuItems.Add(CreateNavigationViewItem(plugin, child));
        }

        return viewItem;
    }

    #endregion

    #region Nested Types

    /// <summary>
    /// The plugin and the plugin navigation item behind a navigation view item.
    /// </summary>
    /// <param name="Plugin">The plugin that creates the item's page.</param>
    /// <param name="Item">The plugin navigation item.</param>
    private sealed record NavigationTarget(IPlugin Plugin, IPluginNavigationItem Item);

    #endregion
}
