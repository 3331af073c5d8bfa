/*
 * Declares audio capture from one device chosen by id. Starting reports its outcome as an
 * AudioCaptureStartResult, captured frames and errors arrive through events, and IsCapturing
 * exposes whether capture is running.
 */
using Windows.Media.Audio;
using Windows.Media.Capture;
using Windows.Media.Devices;

namespace Obvoto.Prompter.Services.AudioCapture;

internal interface IAudioCaptureService : IDisposable
{
    event EventHandler<AudioFrameEventArgs>? FrameAvailable;
    event EventHandler<AudioCaptureErrorEventArgs>? CaptureError;

    bool IsCapturing { get; }

    /// <summary>
    /// Settings are optional and default to null.
    /// </summary>
    Task<AudioCaptureStartResult> StartCaptureAsync(string deviceId, AudioCaptureSettings? settings = null);
    Task StopCaptureAsync();
}

/// <summary>
/// Started is the only success value; the other four name a way starting can fail.
/// </summary>
internal enum AudioCaptureStartResult
{
    Started,
    DeviceInUse,
    DeviceNotFound,
    AccessDenied,
    Failed,
}

internal enum AudioCaptureFailureReason
{
    TakenOver,
    Disconnected,
    FormatChanged,
    Failed,
}
