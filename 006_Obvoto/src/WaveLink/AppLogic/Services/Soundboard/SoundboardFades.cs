using System;

namespace Obvoto.WaveLink.AppLogic.Services.Soundboard
{
    internal static class SoundboardFades
    {
        // Shortest fade out: a shorter requested fade is lengthened to this, but never beyond the region.
        internal static readonly TimeSpan MinFadeOutDuration = TimeSpan.FromMilliseconds(100);

        /// <summary>
        /// Fade-out length for a region of the given duration. A requested fade shorter than <see cref="MinFadeOutDuration"/>
        /// is raised to it; a region shorter than that fades out over its whole length.
        /// </summary>
        internal static TimeSpan EffectiveFadeOut(TimeSpan region, double fadeOutFraction)
        {
            // A fraction of zero or less, or an empty region, means no fade out.
            if (fadeOutFraction <= 0 || region <= TimeSpan.Zero) return TimeSpan.Zero;
            // Fractions above 1 are capped, so the fade never starts before the region does.
            TimeSpan asked = region * Math.Min(fadeOutFraction, 1d);
            if (asked >= MinFadeOutDuration) return asked;
            // For a 1 s region with fraction 0.05, the 50 ms asked for becomes 100 ms. A 60 ms
            // region fades over all 60 ms.
            return region >= MinFadeOutDuration ? MinFadeOutDuration : region;
        }

        /// <summary>Volume factor (0..1) at a playback position.</summary>
        internal static double FadeFactor(TimeSpan pos, TimeSpan startPos, TimeSpan endPos, double fadeInFraction, double fadeOutFraction)
        {
            TimeSpan region = endPos - startPos;
            // An empty or inverted region plays at full volume and avoids dividing by a zero
            // length.
            if (region <= TimeSpan.Zero) return 1d;
            double factor = 1d;
            TimeSpan fadeInEnd = startPos + region * fadeInFraction;
            // This is a linear ramp from 0 at startPos. For example, a region from 0 to 10 s with
            // fraction 0.2 gives 0.5 at 1 s.
            if (fadeInFraction > 0 && fadeInEnd > startPos && pos < fadeInEnd) factor = Math.Min(factor, (pos - startPos) / (fadeInEnd - startPos));
            TimeSpan fadeOut = EffectiveFadeOut(region, fadeOutFraction);
            TimeSpan fadeOutStart = endPos - fadeOut;
            // Math.Min makes overlapping fade in and fade out take the quieter factor. The factor
            // falls linearly to 0 at endPos.
            if (fadeOut > TimeSpan.Zero && pos > fadeOutStart) factor = Math.Min(factor, (endPos - pos) / fadeOut);
            // Positions outside the region would give values below 0 or above 1, so the clamp
            // keeps the result in range.
            return Math.Clamp(factor, 0d, 1d);
        }
    }
}
