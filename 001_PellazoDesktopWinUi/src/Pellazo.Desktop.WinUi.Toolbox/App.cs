using System.Reflection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.XamlTypeInfo;
using Pellazo.Desktop.WinUi.Services;

namespace Pellazo.Desktop.WinUi.Toolbox;

/// <summary>
/// The Toolbox application. It has no markup of its own, so it provides the XAML type information itself:
/// that of the WinUI controls and that of the libraries whose pages it shows.
/// </summary>
public sealed class App : Application, IXamlMetadataProvider
{
    #region Constants

    /// <summary>
    /// The styles looked up through <see cref="StyleService"/>.
    /// </summary>
    private const string StylesMarkup = $$"""
        <ResourceDictionary
            xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
            xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
            <Style x:Key="{{StyleService.CodeTextBoxStyleName}}" TargetType="TextBox">
                <Setter Property="FontFamily" Value="Cascadia Mono, Consolas" />
                <Setter Property="AcceptsReturn" Value="True" />
                <Setter Property="IsSpellCheckEnabled" Value="False" />
                <Setter Property="TextWrapping" Value="NoWrap" />
            </Style>
            <Style x:Key="{{StyleService.CriticalTextBlockStyleName}}" TargetType="TextBlock">
                <Setter Property="Foreground" Value="{ThemeResource SystemFillColorCriticalBrush}" />
                <Setter Property="TextWrapping" Value="Wrap" />
            </Style>
            <Style x:Key="{{StyleService.IconButtonStyleName}}" TargetType="Button">
                <Setter Property="FontFamily" Value="{ThemeResource SymbolThemeFontFamily}" />
                <Setter Property="Padding" Value="8" />
                <Setter Property="Background" Value="Transparent" />
                <Setter Property="BorderThickness" Value="0" />
            </Style>
            <Style x:Key="{{StyleService.MutedTextBlockStyleName}}" TargetType="TextBlock">
                <Setter Property="Foreground" Value="{ThemeResource TextFillColorSecondaryBrush}" />
                <Setter Property="TextWrapping" Value="Wrap" />
            </Style>
        </ResourceDictionary>
        """;

    #endregion

    #region Fields

    /// <summary>
    /// The providers asked for XAML type information, the WinUI controls' first.
    /// </summary>
    private readonly List<IXamlMetadataProvider> _providers = [];

    /// <summary>
    /// The main window, kept alive while the application runs.
    /// </summary>
    private Window? _window;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="App"/> class.
    /// </summary>
    public App()
    {
        XamlControlsXamlMetaDataProvider.Initialize();
        _providers.Add(new XamlControlsXamlMetaDataProvider());

        AddMetadataProviders(typeof(StyleService).Assembly);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Adds the XAML type information generated for the pages of an assembly.
    /// </summary>
    /// <param name="assembly">An assembly whose pages the Toolbox shows.</param>
    public void AddMetadataProviders(Assembly assembly)
        => _providers.AddRange(PluginCatalog.CreateInstances<IXamlMetadataProvider>(assembly));

    /// <summary>
    /// Loads the WinUI control resources and the Toolbox styles, then opens the main window.
    /// </summary>
    /// <param name="args">The launch arguments.</param>
    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        Resources.MergedDictionaries.Add(new XamlControlsResources());
        Resources.MergedDictionaries.Add((ResourceDictionary)XamlReader.Load(StylesMarkup));

        _window = new MainWindow();
        _window.Activate();
    }

    #endregion

    #region IXamlMetadataProvider

    /// <inheritdoc />
    public IXamlType? GetXamlType(Type type)
        => _providers.Select(p => p.GetXamlType(type)).FirstOrDefault(t => t is not null);

    /// <inheritdoc />
    public IXamlType? GetXamlType(string fullName)
        => _providers.Select(p => p.GetXamlType(fullName)).FirstOrDefault(t => t is not null);

    /// <inheritdoc />
    public XmlnsDefinition[] GetXmlnsDefinitions()
        => [.. _providers.SelectMany(p => p.GetXmlnsDefinitions())];

    #endregion
}
