/*
 * Icon kinds, with None as the zero default, followed by status and alert variants.
 */
namespace Obvoto.BaseClasses.WinUI.Ui.Resources;

public enum IconType
{
    None,
    Error,
    Warning,
    Info,
    Success,
    General,
    Good,
    Bad,
    ErrorCircledIcon,
    AlertAttention,
    AlertPlugin,
    AlertError,
    AlertSuccess,
}
