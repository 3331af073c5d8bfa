namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// Reserved action identifiers shared across devices. A device registers
/// an action only when it supports it — capability discovery happens only by
/// appearance in <see cref="IDeviceControlSurface.GetActions"/>.
/// Declare these constants early so devices don't re-invent IDs.
/// </summary>
public static class DeviceActionIds
{
    // Prompter
    public const string JumpToStart              = "jumpToStart";
    /// <summary>
    /// Callers pass the line count under "lines"; the sign and limits of that value are left to
    /// each device.
    /// </summary>
    public const string JumpByLines              = "jumpByLines";     // params: { "lines": int }
    /// <summary>
    /// Paragraph jumps are separate ids, so a device can offer line jumps without paragraph jumps.
    /// </summary>
    public const string JumpToNextParagraph      = "jumpToNextParagraph";
    public const string JumpToPreviousParagraph  = "jumpToPreviousParagraph";

    // Capture
    public const string TakeSnapshot      = "takeSnapshot";
    /// <summary>
    /// Ids are matched as exact strings, so renaming a value breaks clients that already send it.
    /// </summary>
    public const string OpenStorageLocation = "openStorageLocation";
    public const string TriggerAutofocus  = "triggerAutofocus";
}
