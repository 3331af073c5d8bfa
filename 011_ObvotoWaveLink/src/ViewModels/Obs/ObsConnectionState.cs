/*
 * Four connection states; Disconnected is 0, so an unset value reads as disconnected.
 */
namespace Obvoto.WaveLink.ViewModels.Obs;

internal enum ObsConnectionState
{
    Disconnected,
    Connecting,
    Connected,
    Error,
}
