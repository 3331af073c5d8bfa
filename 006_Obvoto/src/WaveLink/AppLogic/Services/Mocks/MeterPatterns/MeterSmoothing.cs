using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;

/// <summary>
/// Shared mono rendering and step shaping for the meter patterns. Each pattern models
/// its target as a mono value and converts to stereo at the end via
/// <see cref="ToStereo"/>.
/// </summary>
internal static class MeterSmoothing
{
    /// <summary>The mono value of a stereo level: the mean of both channels.</summary>
    public static float Mono(AudioLevel level) => (level.Left + level.Right) / 2f;

    /// <summary>
    /// Moves <paramref name="current"/> toward <paramref name="target"/> at most
    /// <paramref name="rise"/> up and <paramref name="fall"/> down per call. Rise and
    /// fall are asymmetric on purpose (meters jump up faster than they decay), which is
    /// why this is one-sided rather than a <c>MathF.Sign</c> step.
    /// </summary>
    public static float Step(float current, float target, float rise, float fall)
    {
        // Never overshoots target. Example: current 0.5, target 0.9, rise 0.2 gives 0.7; target
        // 0.1, fall 0.08 gives 0.42.
        return current < target
            ? Math.Min(current + rise, target)
            : Math.Max(current - fall, target);
    }

    /// <summary>
    /// Derives a stereo level from a mono value. For left/right patterns a pure
    /// <c>(mono, mono)</c> would render a falsely dead-centre needle, so each channel
    /// gets a small random ±4% deviation and the pair is re-centred on <paramref name="level"/>.
    /// </summary>
    public static AudioLevel ToStereo(float level, Random random)
    {
        // Clamped first so the deviation scales with the bounded level.
        level = Math.Clamp(level, 0f, 1f);
        // delta lies in ±4% of level; the channels move opposite ways so their mean stays at level
        // unless clamping cuts one. Example: level 0.5 gives up to ±0.02.
        var delta = level * (random.NextSingle() - 0.5f) * 0.08f;
        return new AudioLevel(Math.Clamp(level - delta, 0f, 1f), Math.Clamp(level + delta, 0f, 1f));
    }
}
