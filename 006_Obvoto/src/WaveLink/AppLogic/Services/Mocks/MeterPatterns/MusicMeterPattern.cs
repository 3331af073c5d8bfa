using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;

/// <summary>
/// The "metronome under music" pattern: a persistent sustain level (the track or submix)
/// with periodic beat pulses on top. The sustain level holds steady between semi-random
/// changes, and the pulses follow a fixed beat grid.
/// </summary>
internal sealed class MusicMeterPattern : IMeterPatternGenerator
{
    internal const float MinSustain = 0.55f;
    internal const float MaxSustain = 0.70f;

    private readonly MeterPatternContext _context;
    private readonly double _beatSeconds;
    private bool _isInitialized;
    private double _nextBeatAt;
    private double _nextDriftAt;
    private float _sustain;
    private float _beatEnergy;

    public MusicMeterPattern(MeterPatternContext context)
    {
        _context = context;
        // At 96 to 128 beats per minute a beat lasts about 0.47 to 0.63 seconds; fixed for this
        // generator's lifetime.
        _beatSeconds = 60d / context.Uniform(96d, 128d); // one tempo per pattern
    }

    public AudioLevel Next(AudioLevel previous, bool isMuted)
    {
        // Muting returns silence without touching timing state, so the beat grid keeps running
        // underneath.
        if (isMuted) { return AudioLevel.Zero; }

        // Uses the monotonic timestamp
        var now = _context.NowSeconds;

        // Initializes the first beat
        if (!_isInitialized) {
            _isInitialized = true;
            // A random first beat offset keeps inputs created together from pulsing in step.
            _nextBeatAt = now + _context.Uniform(0d, _beatSeconds);
            // Forces a sustain pick on the first call, since the sustain starts at zero.
            _nextDriftAt = now;
        }

        if (now >= _nextDriftAt) {
            // Sustain "decides" on a level
            _sustain = (float)_context.Uniform(MinSustain, MaxSustain);

            // Sustain Level Change
            // Changes sustain level, with a semi-random delay.
            _nextDriftAt = now + _context.Uniform(3.0, 6.0);
        }

        // If the next beat is supposed to be here
        if (now >= _nextBeatAt) {
            // Determines how big/sudden the rise is. Creates a beat
            _beatEnergy = (float)_context.Uniform(0.18, 0.3);

            // Calculates the next time a beat will occur.
            _nextBeatAt += _beatSeconds;

            // If the clock has already passed the next beat, resync to now
            if (_nextBeatAt <= now) { _nextBeatAt = now + _beatSeconds; }
        }
        // Else, if not time for a beat, provides a nice decay
        else { _beatEnergy *= 0.70f; }

        // Clamps the value; should be sustain + peaks.
        var target = Math.Clamp(_sustain + _beatEnergy + (float)_context.Uniform(-0.04, 0.04), 0f, 1f);

        // Step calculations; Determines stereo field
        return MeterSmoothing.ToStereo(
            MeterSmoothing.Step(MeterSmoothing.Mono(previous), target, 0.20f, 0.08f),
            _context.Random);
    }
}
