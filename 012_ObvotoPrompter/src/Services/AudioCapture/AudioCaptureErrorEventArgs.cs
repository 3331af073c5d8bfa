namespace Obvoto.Prompter.Services.AudioCapture;

/// <summary>
/// Why a running capture session failed, with the HRESULT of the failure.
/// </summary>
internal sealed class AudioCaptureErrorEventArgs(AudioCaptureFailureReason reason, int hResult) : EventArgs
{
    public AudioCaptureFailureReason Reason { get; } = reason;

    public int HResult { get; } = hResult;
}
