/*
 * Lists icon categories: none, error, warning, info and success.
 */
namespace Obvoto.BaseClasses.WinUI.Ui.Resources;

public enum IconType
{
    None,
    Error,
    Warning,
    Info,
    Success
}
