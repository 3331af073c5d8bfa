/*
 * Kinds of collection change: add, remove, reload, update, hide and unhide.
 */
namespace Obvoto.WaveLink.AppLogic.Events
{
    public enum CollectionAction
    {
        Add,
        Remove,
        Reload,
        Update,
        Hide,
        Unhide
    }
}
