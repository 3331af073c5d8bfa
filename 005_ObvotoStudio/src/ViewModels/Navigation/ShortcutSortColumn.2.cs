/*
 * Shortcut sort columns. None is the first member, so it is the default value.
 */
namespace Obvoto.Studio.ViewModels.Navigation;

internal enum ShortcutSortColumn
{
    None,
    Device,
    Action,
    Shortcut
}
