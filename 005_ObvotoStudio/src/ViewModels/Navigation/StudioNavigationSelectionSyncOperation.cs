/*
 * Selection sync operations. None is the first member, so an unset value equals None.
 */
namespace Obvoto.Studio.ViewModels.Navigation;

internal enum StudioNavigationSelectionSyncOperation
{
    None,
    ApplyResolvedSelection,
    ReapplyCurrentSelection,
}
