using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Desktop.WinUi.Abstractions;
using Pellazo.Desktop.WinUi.Models;
using Pellazo.Desktop.WinUi.Strings;

namespace Pellazo.Desktop.WinUi.ViewModels;

/// <summary>
/// A navigation item of a plugin whose enabled state can change while it is shown.
/// </summary>
public partial class PluginNavigationItem : ObservableObject, IPluginNavigationItem
{
    #region Fields

    /// <summary>
    /// Backing field of <see cref="IsEnabled"/>.
    /// </summary>
    private bool _isEnabled;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="PluginNavigationItem"/> class.
    /// </summary>
    /// <param name="id">The key that identifies the item.</param>
    /// <param name="displayName">The title shown in the navigation UI.</param>
    /// <param name="icon">The icon shown in the navigation UI; <see langword="null"/> for the default icon.</param>
    /// <param name="pageType">The type of the page the item opens; <see langword="null"/> if it opens none.</param>
    /// <param name="children">The child items.</param>
    public PluginNavigationItem(
        string id,
        string displayName,
        FontIconDefinition? icon = null,
        Type? pageType = null,
        IReadOnlyList<IPluginNavigationItem>? children = null)
    {
        Key = id;
        Title = displayName;
        FontIcon = icon ?? new FontIconDefinition(SegoeFluentIcons.Page);
        PageType = pageType;
        Children = children ?? [];
    }

    #endregion

    #region Properties

    /// <inheritdoc />
    public string Key { get; }

    /// <inheritdoc />
    public string Title { get; }

    /// <inheritdoc />
    public FontIconDefinition FontIcon { get; }

    /// <inheritdoc />
    public Type? PageType { get; }

    /// <inheritdoc />
    public IReadOnlyList<IPluginNavigationItem> Children { get; }

    /// <summary>
    /// Gets or sets a value indicating whether the item can be selected.
    /// </summary>
    public bool IsEnabled
    {
        get => _isEnabled;
        set => SetProperty(ref _isEnabled, value);
    }

    #endregion
}
