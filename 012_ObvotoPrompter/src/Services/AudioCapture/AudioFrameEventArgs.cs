namespace Obvoto.Prompter.Services.AudioCapture;

using System;

/// <summary>
/// Represents an event that provides information about an available audio frame,
/// including the audio data, capture settings, and timestamp of the frame.
/// </summary>
internal sealed class AudioFrameEventArgs : EventArgs
{
    /// <summary>
    /// Represents an event that provides information about an available audio frame,
    /// including PCM audio data, capture settings, and timestamp.
    /// </summary>
    /// <param name="audioData">The raw PCM audio data for the frame as signed 16-bit little-endian samples.</param>
    /// <param name="captureSettings">The capture settings describing the audio format (sample rate and channel count).</param>
    /// <param name="timestamp">The presentation timestamp of this frame, measured from the start of capture.</param>
    public AudioFrameEventArgs(ReadOnlyMemory<byte> audioData, AudioCaptureSettings captureSettings, TimeSpan timestamp)
    {
        // Each sample is 2 bytes per channel. With the default 16000 Hz mono, one second of audio
        // is 32000 bytes, so a 20 ms frame holds 640 bytes. Two channels double these sizes.
        AudioData = audioData;
        CaptureSettings = captureSettings;
        Timestamp = timestamp;
    }

    /// <summary>
    /// Gets the raw PCM audio data for this frame as signed 16-bit little-endian samples.
    /// </summary>
    public ReadOnlyMemory<byte> AudioData { get; }

    /// <summary>
    /// Gets the capture settings describing the audio format of <see cref="AudioData"/>.
    /// </summary>
    public AudioCaptureSettings CaptureSettings { get; }

    /// <summary>
    /// Gets the presentation timestamp of this frame, measured from the start of capture.
    /// </summary>
    public TimeSpan Timestamp { get; }
}
