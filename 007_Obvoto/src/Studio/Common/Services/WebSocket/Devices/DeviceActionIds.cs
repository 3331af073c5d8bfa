namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Conventional action-ID constants for WebSocket-invokable device actions.
/// </summary>
public static class DeviceActionIds
{
    /// <summary>Toggle the device's play/pause state.</summary>
    public const string PlayPause = "playPause";

    /// <summary>Jump by N lines (positive = forward, negative = back).</summary>
    public const string JumpByLines = "jumpByLines";

    /// <summary>Jump to the next paragraph.</summary>
    public const string JumpToNextParagraph = "jumpToNextParagraph";

    /// <summary>Jump to the previous paragraph.</summary>
    public const string JumpToPreviousParagraph = "jumpToPreviousParagraph";

    /// <summary>Toggle the device's overlay visibility.</summary>
    public const string ToggleOverlay = "toggleOverlay";

    /// <summary>Take a snapshot from the device.</summary>
    public const string TakeSnapshot = "takeSnapshot";

    /// <summary>Open the device's storage location in the platform's file browser.</summary>
    public const string OpenStorageLocation = "openStorageLocation";

    /// <summary>Legacy alias for <see cref="JumpToNextParagraph"/>. Kept for backward compatibility.</summary>
    public const string LegacyJumpToNextChapter = "jumpToNextChapter";

    /// <summary>Legacy alias for <see cref="JumpToPreviousParagraph"/>. Kept for backward compatibility.</summary>
    public const string LegacyJumpToPreviousChapter = "jumpToPreviousChapter";
}
