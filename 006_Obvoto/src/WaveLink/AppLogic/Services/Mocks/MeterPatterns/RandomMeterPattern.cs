using System;
using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;

/// <summary>
/// <see cref="PresentationMeterPattern.Random"/>: a noisy meter. Each update steps towards a random level, and a
/// little extra noise is added to either the left or the right channel at random.
/// The hardware input mock rises faster (see <see cref="MeterPatternContext.IsHardwareInput"/>).
/// </summary>
internal sealed class RandomMeterPattern : IMeterPatternGenerator
{
    private readonly Random _random;
    private readonly float _riseSpeed;

    /// <param name="context">The clock and random source to use.</param>
    public RandomMeterPattern(MeterPatternContext context)
    {
        _random = context.Random;
        _riseSpeed = context.IsHardwareInput ? 0.1f : 0.05f;
    }

    /// <inheritdoc />
    public AudioLevel Next(AudioLevel previous, bool isMuted)
    {
        if (isMuted)
        {
            return AudioLevel.Zero;
        }

        // One draw serves as both the smoothing target and the coin for which side gets the extra
        // 0.02.
        float noise = _random.NextSingle();
        // Smoothing follows only the left channel, and right is copied from it, so any earlier
        // left/right gap is dropped on each update.
        float left = MeterSmoothing.Step(previous.Left, noise, _riseSpeed, _riseSpeed);
        float right = left;

        // Left or right — never both.
        if (noise > 0.5f)
        {
            right += 0.02f;
        }
        else
        {
            left += 0.02f;
        }

        // The 0.02 bump can push a level past 1, so both channels are clamped. The lower end needs
        // no clamp because the target is never negative.
        return new AudioLevel(Math.Min(1f, left), Math.Min(1f, right));
    }
}
