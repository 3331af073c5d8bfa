namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// Identifies a drawn-in info screen shown on the main UI.
/// </summary>
internal enum InfoScreen
{
    /// <summary>
    /// NoAudioVideoPermissions has no matching AudioVideoStatus value, and the streaming states
    /// have no screen.
    /// </summary>
    Loading,
    NoInputSignal,
    InUseByOtherApp,
    StreamingDisabled,
    PreviewOnPrompter,
    UpdatingFirmware,
    GenericError,
    NoAudioVideoPermissions
}
