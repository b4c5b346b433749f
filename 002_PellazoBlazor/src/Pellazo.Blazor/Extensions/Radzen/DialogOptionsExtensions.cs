/*
 * Builds Radzen dialog options for a draggable, resizable modal with a title and close button that
 * Esc closes but an overlay click does not.
 */
using Radzen;

namespace Pellazo.Blazor.Extensions.Radzen;

public static class DialogOptionsExtensions
{
    public static DialogOptions CreateModal(string? icon = default) =>
        new()
        {
            CloseDialogOnEsc = true,
            CloseDialogOnOverlayClick = false,
            Draggable = true,
            Icon = icon,
            Resizable = true,
            ShowClose = true,
            ShowTitle = true,
        };
}
