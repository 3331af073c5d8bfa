/*
 * Peer trust levels; AutoConnect is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.ViewModels.Settings;

internal enum PeerTrustState
{
    AutoConnect,
    Trusted,
    Blocked
}
