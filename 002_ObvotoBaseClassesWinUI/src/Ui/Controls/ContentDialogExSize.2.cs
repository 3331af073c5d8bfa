/*
 * Dialog size options: Auto or one of the named sizes S, M, L and XL.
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
