namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// Internal value type describing the reason behind a voice-sync failure, so the View
/// can pick the matching error label and image without parsing a message string.
/// </summary>
/// <param name="Reason">
/// High-level category the View localises into a snackbar message and an image.
/// </param>
/// <param name="MicrophoneName">
/// Microphone name associated with the failure, if any. Held on the record so the View
/// can thread it through the localised error string.
/// </param>
/// <param name="IsRuntime">
/// <c>true</c> when the failure happened at runtime; <c>false</c> when setup itself failed.
/// </param>
internal sealed record VoiceSyncFailure(
    VoiceSyncFailureReason Reason,
    string? MicrophoneName,
    bool IsRuntime);
