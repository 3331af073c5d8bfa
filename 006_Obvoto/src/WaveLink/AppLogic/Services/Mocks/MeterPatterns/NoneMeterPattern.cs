using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;

/// <summary>
/// No signal at all. The level settles to silence (each channel steps its
/// own way down).
/// </summary>
internal sealed class NoneMeterPattern : IMeterPatternGenerator
{
    /// <summary>
    /// Fraction of full scale dropped per call, so a full-scale meter reaches zero in ten calls.
    /// </summary>
    private const float FallSpeed = 0.1f;

    public AudioLevel Next(AudioLevel previous, bool isMuted)
    {
        if (isMuted) { return AudioLevel.Zero; }
        // A rise of zero means a channel never goes up, only falls toward silence.
        return new AudioLevel(
            MeterSmoothing.Step(previous.Left, 0f, 0f, FallSpeed),
            MeterSmoothing.Step(previous.Right, 0f, 0f, FallSpeed));// fade to silence.
    }
}
