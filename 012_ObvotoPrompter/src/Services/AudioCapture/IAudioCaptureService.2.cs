namespace Obvoto.Prompter.Services.AudioCapture;

/// <summary>
/// Captures PCM audio from a microphone and forwards frames to subscribers.
/// </summary>
internal interface IAudioCaptureService : IDisposable
{
    /// <summary>
    /// Fires after each frame is captured.
    /// </summary>
    event EventHandler<AudioFrameEventArgs> FrameAvailable;

    /// <summary>
    /// Fires when capture is interrupted (e.g. device removed, permission revoked).
    /// </summary>
    event EventHandler<string> CaptureError;

    /// <summary>
    /// True while the capture pipeline is running.
    /// </summary>
    bool IsCapturing { get; }

    /// <summary>
    /// Starts capturing from the specified device.
    /// Returns true when <see cref="IsCapturing"/> is true after the call.
    /// </summary>
    Task<bool> StartCaptureAsync(string deviceId, AudioCaptureSettings settings = null);

    /// <summary>
    /// Stops capture and releases the device.
    /// </summary>
    Task StopCaptureAsync();
}
