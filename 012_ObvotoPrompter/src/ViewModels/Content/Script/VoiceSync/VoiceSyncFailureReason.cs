namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// Why voice sync stopped or could not start, as the view labels it.
/// </summary>
internal enum VoiceSyncFailureReason
{
    AccessDenied,
    DeviceInUse,
    DeviceNotFound,
    Disconnected,
    TakenOver,
    Failed,
}
