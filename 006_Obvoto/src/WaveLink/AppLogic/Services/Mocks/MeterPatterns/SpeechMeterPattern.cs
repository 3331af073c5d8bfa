using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;

/// <summary>
/// <see cref="PresentationMeterPattern.Speech"/>: a voice with phrases and pauses.
/// </summary>
internal sealed class SpeechMeterPattern : IMeterPatternGenerator
{
    /// <summary>Shortest phrase, in seconds.</summary>
    internal const double MinPhraseSeconds = 0.8;
    /// <summary>Longest phrase, in seconds.</summary>
    internal const double MaxPhraseSeconds = 2.5;
    /// <summary>Shortest pause between phrases, in seconds.</summary>
    internal const double MinPauseSeconds = 0.25;
    /// <summary>Longest pause between phrases, in seconds.</summary>
    internal const double MaxPauseSeconds = 1.0;

    private readonly MeterPatternContext _context;
    private bool _isInitialized;
    private bool _isInPhrase;
    private double _phraseEndsAt;
    private double _pauseEndsAt;
    private double _nextSyllableAt;
    private float _phraseLoudness;
    private float _syllableTarget;

    /// <param name="context">The clock and random source to use.</param>
    public SpeechMeterPattern(MeterPatternContext context)
    {
        _context = context;
    }

    /// <inheritdoc />
    public AudioLevel Next(AudioLevel previous, bool isMuted)
    {
        if (isMuted)
        {
            return AudioLevel.Zero;
        }

        double now = _context.NowSeconds;
        // The opening pause lasts 0–0.6 s from the first update, so several speech channels
        // started together do not begin in step.
        if (!_isInitialized)
        {
            _isInitialized = true;
            _pauseEndsAt = now + _context.Uniform(0, 0.6);
        }

        // Switch between phrases and pauses when the current one runs out.
        if (_isInPhrase && now >= _phraseEndsAt)
        {
            _isInPhrase = false;
            _pauseEndsAt = now + _context.Uniform(MinPauseSeconds, MaxPauseSeconds);
        }
        else if (!_isInPhrase && now >= _pauseEndsAt)
        {
            _isInPhrase = true;
            _phraseEndsAt = now + _context.Uniform(MinPhraseSeconds, MaxPhraseSeconds);
            _phraseLoudness = (float)_context.Uniform(0.55, 0.85);
            // This makes the first syllable of the phrase be drawn in the same update.
            _nextSyllableAt = now;
        }

        // During a pause the target is 0, so the smoothing fades the level towards silence.
        float target = 0;
        if (_isInPhrase)
        {
            if (now >= _nextSyllableAt)
            {
                // Most syllables are loud, some are near silence, like real speech.
                _syllableTarget = _context.Random.NextDouble() < 0.2
                    ? _phraseLoudness * 0.15f
                    : _phraseLoudness * (float)_context.Uniform(0.5, 1.0);
                _nextSyllableAt = now + _context.Uniform(0.08, 0.22);
            }

            target = _syllableTarget;
        }

        return MeterSmoothing.ToStereo(
            MeterSmoothing.Step(MeterSmoothing.Mono(previous), target, rise: 0.3f, fall: 0.25f),
            _context.Random);
    }
}
