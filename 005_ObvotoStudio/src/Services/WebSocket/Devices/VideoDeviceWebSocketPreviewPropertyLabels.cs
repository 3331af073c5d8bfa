namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// The camera's localized display labels for its settable properties (exactly the ones it
/// handed the UI), plus the two always-shown audio-level details. The WebSocket endpoint derives
/// the dynamic controls from <see cref="VideoDeviceWebSocketPreview"/> using these labels.
/// </summary>
/// <param name="Volume">The <c>volume-level</c> property's display label.</param>
/// <param name="Muted">The <c>muted</c> property's display label.</param>
/// <param name="Fullscreen">The <c>full-screen-enabled</c> property's display label.</param>
/// <param name="LeftAudioLevel">The label for the left audio-level detail.</param>
/// <param name="RightAudioLevel">The label for the right audio-level detail.</param>
internal sealed record VideoDeviceWebSocketPreviewPropertyLabels(
    string Volume,
    string Muted,
    string Fullscreen,
    string LeftAudioLevel,
    string RightAudioLevel);
