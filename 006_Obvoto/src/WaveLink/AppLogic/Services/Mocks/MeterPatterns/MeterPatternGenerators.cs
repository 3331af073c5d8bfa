using System;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;

/// <summary>
/// Creates the <see cref="IMeterPatternGenerator"/> for a <see cref="PresentationMeterPattern"/>.
/// </summary>
internal static class MeterPatternGenerators
{
    /// <summary>Creates the generator for <paramref name="pattern"/>.</summary>
    /// <param name="pattern">The pattern.</param>
    /// <param name="context">The clock and random source to use.</param>
    public static IMeterPatternGenerator Create(PresentationMeterPattern pattern, MeterPatternContext context) => pattern switch
    {
        PresentationMeterPattern.Random => new RandomMeterPattern(context),
        PresentationMeterPattern.Speech => new SpeechMeterPattern(context),
        PresentationMeterPattern.Music => new MusicMeterPattern(context),
        PresentationMeterPattern.Periodic => new PeriodicMeterPattern(context),
        PresentationMeterPattern.None => new NoneMeterPattern(),
        _ => throw new ArgumentOutOfRangeException(nameof(pattern), pattern, null),
    };

    /// <summary>Parses a <see cref="PresentationMeterPattern"/> member name, ignoring case.</summary>
    /// <returns><see langword="true"/> on success.</returns>
    public static bool TryParse(string name, out PresentationMeterPattern pattern) =>
        Enum.TryParse(name, ignoreCase: true, out pattern) && Enum.IsDefined(pattern);
}
