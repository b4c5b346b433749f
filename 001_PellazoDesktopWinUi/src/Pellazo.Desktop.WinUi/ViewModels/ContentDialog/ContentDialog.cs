/*
 * Defines dialog view models: a shared base with header and body text, plus one variant with a
 * list of key–value items and a selected key, and one with an editable string.
 */
using System;
using System.Collections.Generic;

namespace Pellazo.Desktop.WinUi.ViewModels.ContentDialog;

public abstract class ContentDialogViewModelBase
{
    public string Header { get; set; }

    public string Content { get; set; } = string.Empty;

    /// <summary>
    /// A header that is null, empty or only whitespace counts as no header.
    /// </summary>
    public bool HasHeader => !string.IsNullOrWhiteSpace(this.Header);
}

public sealed class ListBoxDialogViewModel<TKey, TValue> : ContentDialogViewModelBase
{
    public TKey SelectedValue { get; set; }

    public IReadOnlyList<KeyValuePair<TKey, TValue>> Items { get; set; } = Array.Empty<KeyValuePair<TKey, TValue>>();
}

public sealed class TextBoxDialogViewModel : ContentDialogViewModelBase
{
    public string Value { get; set; } = string.Empty;
}
