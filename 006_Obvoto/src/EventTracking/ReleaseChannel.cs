/*
 * Release channels run from Testing (0) to Stable (3); Invalid is -1.
 */
namespace Obvoto.EventTracking;

public enum ReleaseChannel
{
    Invalid = -1,
    Testing = 0,
    Alpha = 1,
    Beta = 2,
    Stable = 3
}
