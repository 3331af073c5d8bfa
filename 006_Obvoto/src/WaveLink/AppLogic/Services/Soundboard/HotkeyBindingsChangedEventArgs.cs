/*
 * Immutable event payload flagging whether the global toggle binding changed.
 */
namespace Obvoto.WaveLink.AppLogic.Services.Soundboard
{
    public record HotkeyBindingsChangedEventArgs(bool GlobalToggleChanged);
}
