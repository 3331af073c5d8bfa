/*
 * Network types run from Ethernet (0) to Other (4); Invalid is -1.
 */
namespace Obvoto.EventTracking;

public enum WaveCastNetworkType
{
    Invalid = -1,
    Ethernet = 0,
    WiFi = 1,
    Loopback = 2,
    Virtual = 3,
    Other = 4
}
