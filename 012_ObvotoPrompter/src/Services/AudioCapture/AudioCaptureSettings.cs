namespace Obvoto.Prompter.Services.AudioCapture;

/// <summary>
/// Settings describing the audio format used when capturing audio.
/// </summary>
internal sealed record AudioCaptureSettings
{
    /// <summary>
    /// Gets the default audio capture settings.
    /// </summary>
    public static AudioCaptureSettings Default { get; } = new();

    /// <summary>
    /// Gets the sample rate to use when capturing audio.
    /// </summary>
    public uint SampleRate { get; init; } = 16000;

    /// <summary>
    /// Gets the number of audio channels (1 = mono, 2 = stereo).
    /// </summary>
    public uint ChannelCount { get; init; } = 1;
}
