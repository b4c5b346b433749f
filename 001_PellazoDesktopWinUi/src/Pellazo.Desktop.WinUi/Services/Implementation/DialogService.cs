using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Windows.Storage.Pickers;
using WinRT.Interop;
using Pellazo.Common.Factories;
using Pellazo.Common.Resources;
using Pellazo.Desktop.WinUi.Services.Contracts;
using Pellazo.Desktop.WinUi.ViewModels.ContentDialog;
using Pellazo.Desktop.WinUi.Views.ContentDialog;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Pellazo.Desktop.WinUi.Services.Implementation;

/// <summary>
/// Provides methods for displaying dialogs in a Windows Runtime XAML application.
/// This service is responsible for handling content dialogs, warning dialogs,
/// error dialogs, and more.
/// </summary>
public class DialogService : IDialogService
{
    #region Private Members

    /// <summary>
    /// The provider runs on every access to XamlRoot, so each dialog binds to whatever root it
    /// returns at that moment. An unset provider and a provider that returns null both raise
    /// XamlRootProviderNotSet.
    /// </summary>
    private Func<XamlRoot>? _xamlRootProvider;

    /// <summary>
    /// Gets the XamlRoot associated with the current XAML visual tree.
    /// </summary>
    /// <remarks>
    /// This property is essential for rendering XAML elements in the correct context.
    /// It retrieves the XamlRoot from the visual tree of a specified XAML element,
    /// which is needed for proper UI layout and functionality in WinUI and Windows apps.
    /// For more information on XamlRoot, see the <see href="https://learn.microsoft.com/en-us/windows/windows-app-sdk/api/winrt/microsoft.ui.xaml.xamlroot">XamlRoot documentation</see>.
    /// </remarks>
    private XamlRoot XamlRoot => _xamlRootProvider?.Invoke() ?? throw Exceptions.XamlRootProviderNotSet;

    #endregion

    /// <summary>
    /// Initializes the window handle (HWND) required for picker dialogs.
    /// This method must be called before using any picker methods (<see cref="ShowFilePickerAsync"/>
    /// and <see cref="ShowFolderPickerAsync"/>) that do not explicitly accept an <c>hWnd</c> parameter.
    /// </summary>
    /// <param name="hWnd">
    /// The window handle to associate with the picker dialogs.
    /// Obtain this from the main application window using <see cref="WinRT.Interop.WindowNative.GetWindowHandle"/>.
    /// </param>
    public void InitializeWindowHandle(IntPtr hWnd)
    {
        // Zero means "not initialized". Both pickers treat it as missing and require an explicit
        // hWnd argument instead.
        _hWnd = hWnd;
    }

    #region IDialogService Implementation

    /// <summary>
    /// Sets the provider used to retrieve the current <see cref="Microsoft.UI.Xaml.XamlRoot"/>
    /// for displaying dialogs in the correct visual tree context.
    /// </summary>
    /// <param name="provider">
    /// A delegate that provides the current <see cref="Microsoft.UI.Xaml.XamlRoot"/>.
    /// </param>
    public void SetXamlRootProvider(Func<XamlRoot> provider)
    {
        // The provider is stored, not invoked, so it can be set before any XAML tree exists. Each
        // later dialog calls it.
        _xamlRootProvider = provider;
    }

    /// <summary>
    /// Displays a Content Dialog with the specified title and content.
    /// </summary>
    /// <param name="title">The title of the content dialog.</param>
    /// <param name="content">The content to be displayed inside the dialog.</param>
    /// <returns>Task.</returns>
    public async Task ShowInformationDialogAsync(string title, string content)
    {
        // Only the close button is shown, labelled OK. The result is ignored because every outcome
        // means the same thing.
        await BuildContentDialog(
            title, 
            "\uE946", 
            content, 
            primaryButtonText: null,
            secondaryButtonText: null,
            Localization.OkCommand).ShowAsync();
    }

    /// <summary>
    /// Displays a dialog with Yes/No options and returns the user's selection.
    /// </summary>
    /// <param name="title">The title displayed at the top of the dialog window.</param>
    /// <param name="content">The message or description displayed in the dialog body.</param>
    /// <returns>A nullable boolean: true if "Yes" was selected, otherwise false.</returns>
    public async Task<bool?> ShowQuestionDialogAsync(string title, string content)
    {
        var result = await BuildContentDialog(
            title, 
            "\uF142", 
            content,
            primaryButtonText: Localization.YesCommand, 
            secondaryButtonText: null,
            Localization.NoCommand).ShowAsync();

        // The declared bool? never holds null here. "No" is the close button, so pressing No,
        // pressing Escape and dismissing all yield false.
        return result == ContentDialogResult.Primary;
    }

    /// <summary>
    /// Displays a warning dialog with an optional cancel button and returns whether user confirmed the action.
    /// </summary>
    /// <param name="title">The title displayed at the top of the dialog window.</param>
    /// <param name="content">The message or description displayed in the dialog body.</param>
    /// <param name="hasCancelButton">Whether to include a cancel button in the dialog. Defaults to false.</param>
    /// <returns>True if the user confirmed or selected "OK", false if canceled or dialog was dismissed.</returns>
    public async Task<bool> ShowWarningDialogAsync(string title, string content, bool hasCancelButton = false)
    {
        var result = await BuildContentDialog(
            title, 
            "\uE7BA", 
            content, 
            primaryButtonText: Localization.OkCommand, 
            secondaryButtonText: hasCancelButton ? Localization.CancelCommand : null,
            closeButtonText: null).ShowAsync();

        // Cancel (secondary) and dismissal both give false. With no close button and
        // hasCancelButton false, OK is the only button shown.
        return result == ContentDialogResult.Primary;
    }

    /// <summary>
    /// Displays an error dialog with specified title and message, using standard WinUI styling.
    /// </summary>
    /// <param name="title">The title displayed at the top of the dialog window.</param>
    /// <param name="content">The error message or description displayed in the dialog body.</param>
    /// <returns>Task that completes when user dismisses the dialog.</returns>
    public async Task ShowErrorDialogAsync(string title, string content)
    {
        // A single close button is shown and the result is not used.
        await BuildContentDialog(
            title, 
            "\uE783", 
            content, 
            primaryButtonText: null, 
            secondaryButtonText: null,
            Localization.CloseCommand).ShowAsync();
    }

    /// <summary>
    /// Displays an error dialog with the details of the specified exception using standard WinUI styling.
    /// </summary>
    /// <param name="ex">The exception whose details will be shown in the dialog content area.</param>
    /// <returns>Task that completes when user dismisses the error dialog.</returns>
    public async Task ShowExceptionDialogAsync(Exception ex)
    {
        // Only the exception's type name and Message are shown. Stack trace and inner exceptions
        // do not appear in the dialog.
        await BuildContentDialog(
            ex.GetType().Name, 
            "\uE783", 
            ex.Message, 
            primaryButtonText: null, 
            secondaryButtonText: null,
            Localization.CloseCommand).ShowAsync();
    }

    #region Helpers

    /// <summary>
    /// Creates a standard WinUI 3 content dialog with title panel support (icon + title text),
    /// configurable action buttons, and proper XAML context setup using Microsoft.UI.Xaml APIs.
    /// </summary>
    /// <param name="title">The title displayed in the dialog window's header area.</param>
    /// <param name="glyph">Glyph code for title bar icon. Set to null for no icon.</param>
    /// <param name="content">The main content body text displayed within the dialog.</param>
    /// <param name="primaryButtonText">Text label for the primary action button (e.g., "OK"). Set to null to disable.</param>
    /// <param name="secondaryButtonText">Text label for the secondary action button (e.g., "Cancel", "Yes"). Set to null to disable.</param>
    /// <param name="closeButtonText">Text label for the close button (typically "Close" or "Dismiss").</param>
    /// <returns>A fully configured <see cref="ContentDialog"/> instance ready for display via ShowAsync() method.</returns>
    private ContentDialog BuildContentDialog(
        string title,
        string? glyph,
        string content,
        string? primaryButtonText,
        string? secondaryButtonText,
        string? closeButtonText)
    {
        // The default button falls back from primary to secondary to close, so Enter always maps
        // to a button that exists. The primary button is disabled when it has no text.
        return new ContentDialog
        {
            CloseButtonText = closeButtonText,
            Content = content,
            DefaultButton = primaryButtonText != null ? ContentDialogButton.Primary : secondaryButtonText != null ? ContentDialogButton.Secondary : ContentDialogButton.Close,
            IsPrimaryButtonEnabled = primaryButtonText != null,
            PrimaryButtonText = primaryButtonText,
            SecondaryButtonText = secondaryButtonText,
            Title = BuildTitlePanel(title, glyph),
            XamlRoot = this.XamlRoot
        };
    }

    /// <summary>
    /// Creates a horizontal stack panel containing an optional icon and title text.
    /// </summary>
    /// <param name="title">The title text to display.</param>
    /// <param name="symbol">The WinUI symbol icon to display before the title. Set to null for no icon.</param>
    /// <returns>A <see cref="StackPanel"/> containing the icon and title.</returns>
    private static StackPanel BuildTitlePanel(string title, Symbol? symbol)
    {
        var result = BuildTitlePanel(title);

        if (symbol != null)
        {
            // Inserting at index 0 places the icon before the title text that the base overload
            // already added.
            result.Children.Insert(0, new SymbolIcon(symbol.Value));
        }

        return result;
    }

    /// <summary>
    /// Creates a horizontal stack panel containing an optional icon and title text.
    /// </summary>
    /// <param name="title">The title text to display.</param>
    /// <param name="glyph">The font glyph to display as icon. Set to null for no icon.</param>
    /// <returns>A <see cref="StackPanel"/> containing the icon and title.</returns>
    private static StackPanel BuildTitlePanel(string title, string? glyph)
    {
        var result = BuildTitlePanel(title);

        if (glyph != null)
        {
            // Index 0 puts the glyph icon to the left of the title. A null glyph leaves the panel
            // with text only.
            result.Children.Insert(0, new FontIcon { Glyph = glyph });
        }

        return result;
    }

    /// <summary>
    /// Creates a horizontal stack panel containing the title text.
    /// </summary>
    /// <param name="title">The title text to display.</param>
    /// <returns>A <see cref="StackPanel"/> containing the title.</returns>
    private static StackPanel BuildTitlePanel(string title)
    {
        // Spacing separates the optional icon from the title text by 8 units.
        return new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Children =
            {
                new TextBlock { Text = title }
            }
        };
    }

    #endregion

    #region File Pickers

    /// <summary>
    /// Opens a file picker dialog with a specified suggested start location, view mode, and optional HWND.
    /// If no <c>hWnd</c> is provided and <see cref="InitializeWindowHandle"/> has not been called,
    /// raises <see cref="Exceptions.WindowHandleNotInitialized"/> exception.
    /// </summary>
    /// <param name="suggestedStartLocation">
    /// The suggested start location for the file picker dialog.
    /// Defaults to <see cref="PickerLocationId.ComputerFolder"/>.
    /// </param>
    /// <param name="viewMode">The view mode for displaying files in the picker. Defaults to <see cref="PickerViewMode.Thumbnail"/>.</param>
    /// <param name="fileTypeFilters">
    /// The file type filters to apply. If not specified, defaults to showing all types <c>(["*"])</c>.
    /// </param>
    /// <param name="hWnd">The HWND for the main window. If not specified, uses value from <see cref="InitializeWindowHandle"/>.</param>
    /// <returns>A <see cref="Task"/> that represents the asynchronous operation, returning either the chosen file path or <c>null</c>.</returns>
    public async Task<string?> ShowFilePickerAsync(
        PickerLocationId suggestedStartLocation = PickerLocationId.ComputerFolder,
        PickerViewMode viewMode = PickerViewMode.Thumbnail,
        IEnumerable<string>? fileTypeFilters = null,
        IntPtr hWnd = 0)
    {
        // An explicit hWnd takes precedence over the stored one. The check runs before the picker
        // is created, so no picker is built without a window handle.
        if (hWnd == IntPtr.Zero && _hWnd == IntPtr.Zero)
        {
            throw Exceptions.WindowHandleNotInitialized;
        }

        var picker = new FileOpenPicker();
        // In a desktop WinUI app a picker has to be tied to an owner window before it is shown.
        // This must happen before PickSingleFileAsync.
        InitializeWithWindow.Initialize(picker, hWnd == IntPtr.Zero ? _hWnd : hWnd);

        picker.SuggestedStartLocation = suggestedStartLocation;
        picker.ViewMode = viewMode;

        // Only a null argument gets the "*" fallback. An empty, non-null sequence adds no filters
        // at all.
        if (fileTypeFilters != null)
        {
            foreach (string filter in fileTypeFilters)
            {
                picker.FileTypeFilter.Add(filter);
            }
        }
        else
        {
            picker.FileTypeFilter.Add("*");
        }

        // The await resumes only after the user closes the picker.
        var pickedFile = await picker.PickSingleFileAsync();

        // Null when the user cancels the picker.
        return pickedFile?.Path;
    }

    /// <summary>
    /// Opens a folder picker dialog with a specified suggested start location and optional HWND.
    /// If no <c>hWnd</c> is provided and <see cref="InitializeWindowHandle"/> has not been called,
    /// raises <see cref="Exceptions.WindowHandleNotInitialized"/> exception.
    /// </summary>
    /// <param name="suggestedStartLocation">The suggested start location for the folder picker dialog. Defaults to <see cref="PickerLocationId.ComputerFolder"/>.</param>
    /// <param name="hWnd">The HWND for the main window. If not specified, uses value from <see cref="InitializeWindowHandle"/>.</param>
    /// <returns>A <see cref="Task"/> that represents the asynchronous operation, returning either the chosen folder path or <c>null</c>.</returns>
    public async Task<string?> ShowFolderPickerAsync(
        PickerLocationId suggestedStartLocation = PickerLocationId.ComputerFolder,
        IntPtr hWnd = 0)
    {
        if (hWnd == IntPtr.Zero && _hWnd == IntPtr.Zero)
        {
            throw Exceptions.WindowHandleNotInitialized;
        }

        var picker = new FolderPicker();
        // Same owner-window step as the file picker. The argument wins over the stored handle.
        InitializeWithWindow.Initialize(picker, hWnd == IntPtr.Zero ? _hWnd : hWnd);

        // The folder picker is given the all-types filter, matching the file picker's default.
        picker.FileTypeFilter.Add("*");
        picker.SuggestedStartLocation = suggestedStartLocation;

        var result = await picker.PickSingleFolderAsync();

        // A cancelled pick yields null. The null-forgiving operator does not change that at
        // runtime.
        return result?.Path!;
    }

    #endregion

    #region Content Dialogs

    /// <summary>
    /// Displays a listbox dialog with items and no initial selection.
    /// </summary>
    /// <typeparam name="TKey">The type of the key of the listbox item.</typeparam>
    /// <typeparam name="TValue">The type of the value of the listbox item.</typeparam>
    /// <param name="title">The title of the dialog.</param>
    /// <param name="header">The header of the dialog.</param>
    /// <param name="content">The content of the dialog.</param>
    /// <param name="items">The items to be displayed in the listbox.</param>
    /// <returns>A tuple containing a boolean indicating if the dialog was confirmed and the selected value.</returns>
    public async Task<(bool, TKey)> ShowListBoxDialogAsync<TKey, TValue>(
        string title, 
        string? header, 
        string content,
        IReadOnlyDictionary<TKey, TValue> items)
        where TKey : notnull
    {
        // The default key here is a placeholder. It is ignored because hasSelection is false.
        return await ShowListBoxDialogInternalAsync(title, header, content, items, default(TKey)!, false);
    }

    /// <summary>
    /// Displays a listbox dialog with items and a specific initial selection.
    /// </summary>
    /// <typeparam name="TKey">The type of the key of the listbox item.</typeparam>
    /// <typeparam name="TValue">The type of the value of the listbox item.</typeparam>
    /// <param name="title">The title of the dialog.</param>
    /// <param name="header">The header of the dialog.</param>
    /// <param name="content">The content of the dialog.</param>
    /// <param name="items">The items to be displayed in the listbox.</param>
    /// <param name="selectedValue">The item to select by default.</param>
    /// <returns>A tuple containing a boolean indicating if the dialog was confirmed and the selected value.</returns>
    public async Task<(bool, TKey)> ShowListBoxDialogAsync<TKey, TValue>(
        string title, 
        string? header, 
        string content,
        IReadOnlyDictionary<TKey, TValue> items,
        TKey selectedValue)
        where TKey : notnull
    {
        return await ShowListBoxDialogInternalAsync(title, header, content, items, selectedValue, true);
    }

    /// <summary>
    /// Shows the listbox dialog internals.
    /// </summary>
    /// <typeparam name="TKey">The type of the key of the listbox item.</typeparam>
    /// <typeparam name="TValue">The type of the value of the listbox item.</typeparam>
    /// <param name="title">The title of the dialog.</param>
    /// <param name="header">The header of the dialog.</param>
    /// <param name="content">The content of the dialog.</param>
    /// <param name="items">The items to be displayed in the listbox.</param>
    /// <param name="selectedValue">The selected value.</param>
    /// <param name="hasSelection">Whether the list box has a selection.</param>
    /// <returns>A tuple containing a boolean indicating if the dialog was confirmed and the selected value.</returns>
    public async Task<(bool, TKey)> ShowListBoxDialogInternalAsync<TKey, TValue>(
        string title, 
        string? header, 
        string content,
        IReadOnlyDictionary<TKey, TValue> items,
        TKey selectedValue,
        bool hasSelection)
        where TKey : notnull
    {
        var viewModel = new ListBoxDialogViewModel<TKey, TValue>
        {
            Content = content, 
            Header = header,
            Items = new ObservableCollection<KeyValuePair<TKey, TValue>>(items.ToArray()), 
            SelectedValue = hasSelection ? selectedValue : default
        };

        var dialogContent = new ListBoxDialogContent { DataContext = viewModel };

        // Cancel and dismissal return (false, default). The view model's selection is discarded.
        if (!await ShowContentDialogAsync(title, dialogContent))
        {
            return (false, default!);
        }

        var value = viewModel.SelectedValue;

        // A confirmed dialog with nothing selected still returns true with the default key. For
        // value-type keys a default such as 0 looks the same as a real key 0, so callers cannot
        // tell them apart by the value alone.
        return (true, value ?? default!);
    }

    /// <summary>
    /// Displays a textbox dialog with the specified title, header, and content.
    /// </summary>
    /// <param name="title">The title displayed at the top of the dialog window.</param>
    /// <param name="header">The header displayed above the textbox in the dialog.</param>
    /// <param name="content">The main content/message displayed in the dialog body.</param>
    /// <param name="initialValue">The text initially shown in the textbox.</param>
    /// <returns>The entered text if the dialog was confirmed; otherwise, <c>null</c>.</returns>
    public async Task<string?> ShowTextBoxDialogAsync(
        string title,
        string? header,
        string content,
        string? initialValue = null)
    {
        // The dialog edits the view model directly. After OK, Value holds whatever the user last
        // typed.
        var viewModel = new TextBoxDialogViewModel
        {
            Content = content,
            Header = header,
            Value = initialValue ?? string.Empty
        };

        var dialogContent = new TextBoxDialogContent { DataContext = viewModel };

        // Confirming returns the current text, which may be an empty string. Cancelling returns
        // null, so an empty confirmed entry stays distinct from a cancel.
        return await ShowContentDialogAsync(title, dialogContent) ? viewModel.Value : null;
    }

    /// <summary>
    /// Shows a dialog containing arbitrary content and returns a value indicating whether the dialog's primary button has been chosen.
    /// </summary>
    /// <remarks>Use this method to present a dialog with custom content and standard OK and Cancel buttons.
    /// The result can be used to determine if the user confirmed the dialog or cancelled it.</remarks>
    /// <param name="title">The title to display at the top of the dialog window.</param>
    /// <param name="content">The content to display within the dialog body. Can be any object that renders as UI content, such as a string, view,
    /// or control.</param>
    /// <returns>A task that represents the asynchronous operation. The task result is <see langword="true"/> if the primary
    /// button was pressed; otherwise, <see langword="false"/>.</returns>
    public async Task<bool> ShowContentDialogAsync(string title, object content)
    {
        // This dialog always has OK as primary and Cancel as secondary, with no close button. The
        // title is plain text, not the icon panel used by BuildContentDialog.
        var dialog = new ContentDialog
        {
            Content = content,
            DefaultButton = ContentDialogButton.Primary,
            PrimaryButtonText = Localization.OkCommand,
            SecondaryButtonText = Localization.CancelCommand,
            Title = title,
            XamlRoot = this.XamlRoot
        };

        // Secondary (Cancel) and None (dismissed) both give false. ContentDialog allows only one
        // open dialog at a time, so showing a second while one is open throws.
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    #endregion 

    #endregion

    /// <summary>
    /// The window handle (HWND). This is required for the picker dialogs to appear in the correct place.
    /// </summary>
    private IntPtr _hWnd = IntPtr.Zero;
}
