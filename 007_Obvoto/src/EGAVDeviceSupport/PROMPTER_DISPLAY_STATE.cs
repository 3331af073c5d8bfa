// An enum of the native EGAVDS device-support library, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport
{
    /// <summary>
    /// Where the display of a prompter stands in Windows. TURN_OFF is the state before anything is
    /// known; the display is usable only when ENABLED, which CONNECTED names too.
    /// </summary>
    public enum PROMPTER_DISPLAY_STATE
    {
        PROMPTER_DISPLAY_STATE_TURN_OFF = 0,
        DISPLAY_STATE_ENABLED = 1,
        PROMPTER_DISPLAY_CONNECTED = DISPLAY_STATE_ENABLED,
        PROMPTER_DISPLAY_STATE_OFF = 2,
        PROMPTER_DISPLAY_STATE_DUPLICATED = 3,
        PROMPTER_DISPLAY_STATE_EXPECTED = 4,
        PROMPTER_DISPLAY_STATE_DETACHED_EXTERNAL = 5,
    }
}
