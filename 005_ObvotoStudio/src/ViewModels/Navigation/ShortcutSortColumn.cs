namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Visible-only sort columns of the shortcuts table.
/// </summary>
internal enum ShortcutSortColumn
{
    /// <summary>
    /// None means no column sort is applied.
    /// </summary>
    None,
    Device,
    Action,
    Shortcut
}
