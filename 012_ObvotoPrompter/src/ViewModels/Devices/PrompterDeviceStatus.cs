namespace Obvoto.Prompter.ViewModels.Devices;

internal enum PrompterDeviceStatus
{
    /// <summary>
    /// DisplayDisconnected and UsbCAltModeUnsupported are terminal; the states before them can
    /// still change.
    /// </summary>
    Uninitialized,
    WaitingForDisplay,
    MissingDisplayLink,
    Initialized,
    InitializationFailed,
    /// <summary>
    /// Terminal state for a physical Prompter whose display has been torn down.
    /// </summary>
    DisplayDisconnected,
    /// <summary>
    /// Terminal state for a prompter whose connection does not support USB-C Alt Mode.
    /// </summary>
    UsbCAltModeUnsupported,
}
