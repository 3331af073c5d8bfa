namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// One control point of the ISO slider's quality track, in slider-track coordinates: 0 is the
    /// thumb-centre start, 1 the end, and <see cref="Quality"/> an <see cref="IsoQualityGradient"/>
    /// value.
    /// </summary>
    internal readonly record struct IsoQualityStop(double Offset, double Quality);

    /// <summary>
    /// Blend parameters shaping the profile around a zone boundary. <see cref="OuterZoneBlend"/>
    /// and <see cref="MediumZoneBlend"/> give how far the transition at a boundary reaches into the
    /// Good/Low zones and into the Medium zone respectively, as a fraction of that zone's own width;
    /// <see cref="MediumShareOnBoundary"/> sets how close the level at a boundary next to the Medium
    /// zone lies to the Medium level (1 puts it on the Medium level).
    /// </summary>
    internal sealed record IsoQualityGradientTuning(
        double OuterZoneBlend,
        double MediumZoneBlend,
        double MediumShareOnBoundary)
    {
        /// <summary>Tuning used when none is supplied.</summary>
        internal static IsoQualityGradientTuning Default { get; } = new(0.5, 0.25, 2.0 / 3.0);
    }

    /// <summary>
    /// Maps positions along the ISO slider's track to quality levels: Good up to the Good
    /// boundary, Medium through the middle band, Low from the Low boundary on.
    /// </summary>
    internal static class IsoQualityGradient
    {
        /// <summary>
        /// The levels are one apart and Medium must stay 1, because BoundaryQuality uses the
        /// literal 1 as the Medium level.
        /// </summary>
        internal const double Good = 0;
        internal const double Medium = 1;
        internal const double Low = 2;

        /// <summary>
        /// Chains exact zone levels into a piecewise-linear profile: a plateau inside each zone and,
        /// at each boundary, a linear crossing between the two plateaus' levels. <see cref="IsoQualityGradientTuning"/> sets the
        /// shape: <c>OuterZoneBlend</c>/<c>MediumZoneBlend</c> size the crossings (as fractions of the
        /// adjacent zones' widths), and <c>MediumShareOnBoundary</c> the level at a boundary next to the
        /// Medium zone. A degenerate zone (empty on this track) contributes no stop.
        /// </summary>
        internal static IReadOnlyList<IsoQualityStop> ComputeStops(
            double goodEnd,
            double lowStart,
            IsoQualityGradientTuning? tuning = null)
        {
            tuning ??= IsoQualityGradientTuning.Default;

            // The blend widths never exceed a zone's width, so they shape but never span a plateau.
            var outerBlend = Math.Clamp(tuning.OuterZoneBlend, 0, 1);
            // The Medium zone has a crossing at each end, so each may reach at most half its width
            // and the two never overlap; Good and Low have one crossing each, so they may use
            // their full width.
            var mediumBlend = Math.Clamp(tuning.MediumZoneBlend, 0, 0.5);
            var mediumShare = Math.Clamp(tuning.MediumShareOnBoundary, 0, 1);
            goodEnd = Math.Clamp(goodEnd, 0, 1);
            // Keeps the zones ordered and touching: Good 0..goodEnd, Medium goodEnd..lowStart, Low
            // lowStart..1.
            lowStart = Math.Clamp(lowStart, goodEnd, 1);

            // Zone widths always sum to 1, so at least one zone is non-empty and zones[0] below
            // always exists.
            var zones = new List<Zone>(3);
            AddIfNotEmpty(zones, 0, goodEnd, Good, outerBlend);
            AddIfNotEmpty(zones, goodEnd, lowStart, Medium, mediumBlend);
            AddIfNotEmpty(zones, lowStart, 1, Low, outerBlend);

            // With the defaults and thirds (goodEnd 1/3, lowStart 2/3) the stops are (0,0) (1/6,0)
            // (1/3,2/3) (5/12,1) (7/12,1) (2/3,4/3) (5/6,2) (1,2): eight in all, hence the
            // capacity.
            var stops = new List<IsoQualityStop>(8) { new(0, zones[0].Quality) };
            for (var i = 1; i < zones.Count; i++)
            {
                var before = zones[i - 1];
                var after = zones[i];
                var boundary = after.Start;
                // Each boundary adds three stops: where the earlier plateau ends, the boundary
                // itself, and where the later plateau begins. Offsets stay non-decreasing because
                // of the blend clamps above.
                stops.Add(new IsoQualityStop(boundary - (before.Blend * (before.End - before.Start)), before.Quality));
                stops.Add(new IsoQualityStop(boundary, BoundaryQuality(before.Quality, after.Quality, mediumShare)));
                stops.Add(new IsoQualityStop(boundary + (after.Blend * (after.End - after.Start)), after.Quality));
            }

            stops.Add(new IsoQualityStop(1, zones[^1].Quality));
            return stops;
        }

        // The quality level at a zone-pair boundary: the midpoint between two non-Medium levels, otherwise a point
        // between the Medium level and the neighbouring level, placed by mediumShare.
        private static double BoundaryQuality(double before, double after, double mediumShare) =>
            before != Medium && after != Medium
                ? (before + after) / 2
                : 1 + ((1 - mediumShare) * ((before is Medium ? after : before) - 1));

        private static void AddIfNotEmpty(List<Zone> zones, double start, double end, double quality, double blend)
        {
            // The strict comparison drops zero-width zones, so a boundary is only emitted between
            // zones that actually exist.
            if (end > start)
            {
                zones.Add(new Zone(start, end, quality, blend));
            }
        }

        /// <summary>Single Good-quality stop pair, used when the slider doesn't map onto an ISO range.</summary>
        internal static IReadOnlyList<IsoQualityStop> Solid { get; } =
            [new(0, Good), new(1, Good)];

        /// <summary>One quality band along the track; <c>Start</c> and <c>End</c> are 0..1 track fractions.</summary>
        private readonly record struct Zone(double Start, double End, double Quality, double Blend);
    }
}
