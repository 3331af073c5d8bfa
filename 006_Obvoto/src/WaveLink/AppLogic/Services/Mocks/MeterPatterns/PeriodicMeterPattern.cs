using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;

/// <summary>
/// <see cref="PresentationMeterPattern.Periodic"/>: an almost silent channel with a short louder blip at a random
/// 2–5 s interval, for showing what a meter does during silence — and what an activity light waits for.
/// </summary>
internal sealed class PeriodicMeterPattern : IMeterPatternGenerator
{
    /// <summary>Shortest gap between the end of one blip and the start of the next, in seconds.</summary>
    internal const double MinIntervalSeconds = 2;
    /// <summary>Longest gap between the end of one blip and the start of the next, in seconds.</summary>
    internal const double MaxIntervalSeconds = 5;
    /// <summary>Shortest blip, in seconds.</summary>
    internal const double MinBlipSeconds = 0.25;
    /// <summary>Longest blip, in seconds.</summary>
    internal const double MaxBlipSeconds = 0.4;

    /// <summary>How long a blip takes to reach its peak, in seconds.</summary>
    private const double AttackSeconds = 0.06;

    private readonly MeterPatternContext _context;
    private bool _isInitialized;
    private bool _isInBlip;
    private double _nextBlipAt;
    private double _blipStartedAt;
    private double _blipSeconds;
    private float _blipPeak;

    /// <param name="context">The clock and random source to use.</param>
    public PeriodicMeterPattern(MeterPatternContext context)
    {
        _context = context;
    }

    /// <inheritdoc />
    public AudioLevel Next(AudioLevel previous, bool isMuted)
    {
        // Muting returns silence at once without touching the blip state, so a blip that was due
        // keeps its schedule and fires on the first unmuted update after its time.
        if (isMuted)
        {
            return AudioLevel.Zero;
        }

        double now = _context.NowSeconds;
        // The first blip is scheduled from the first update rather than from construction, so a
        // channel never opens with a blip.
        if (!_isInitialized)
        {
            _isInitialized = true;
            _nextBlipAt = now + _context.Uniform(MinIntervalSeconds, MaxIntervalSeconds);
        }

        if (!_isInBlip && now >= _nextBlipAt)
        {
            _isInBlip = true;
            _blipStartedAt = now;
            _blipSeconds = _context.Uniform(MinBlipSeconds, MaxBlipSeconds);
            _blipPeak = (float)_context.Uniform(0.6, 0.9);
            // The next blip is timed from the start of this one, so the real silent gap is the
            // drawn 2–5 s minus the blip length, about 1.6–4.75 s.
            _nextBlipAt = now + _context.Uniform(MinIntervalSeconds, MaxIntervalSeconds);
        }

        float target = 0;
        if (_isInBlip)
        {
            double elapsed = now - _blipStartedAt;
            if (elapsed >= _blipSeconds)
            {
                // The update that ends a blip leaves the target at 0, so the fall smoothing takes
                // over from there.
                _isInBlip = false;
            }
            else if (elapsed < AttackSeconds)
            {
                // Ramp up to the peak.
                target = _blipPeak * (float)(0.5 + (0.5 * (elapsed / AttackSeconds)));
            }
            else
            {
                // Fade back out.
                target = _blipPeak * (float)(1 - ((elapsed - AttackSeconds) / (_blipSeconds - AttackSeconds)));
            }
        }

        return MeterSmoothing.ToStereo(
            MeterSmoothing.Step(MeterSmoothing.Mono(previous), target, rise: 0.6f, fall: 0.25f),
            _context.Random);
    }
}
