/*
 * Disconnected screen variants; FirstTime is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.ViewModels.Obs;

internal enum ObsDisconnectedScreen
{
    FirstTime,
    Returning,
    AutoConnectFailed,
}
