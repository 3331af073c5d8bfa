/*
 * Lists the size presets a content dialog can take, including Auto.
 */
namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

public enum ContentDialogExSize
{
    Auto,
    S,
    M,
    L,
    XL,
}
