/*
 * Device change kinds: Added, Removed or Updated. Added is 0, the default.
 */
namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

public enum DeviceAction
{
    Added,
    Removed,
    Updated
}
