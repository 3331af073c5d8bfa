using System.Collections.Frozen;
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// The ISO values at which the Good band ends and at which the Medium band ends.
    /// <see cref="IsoQualityZones.ForRange"/> splits the range into three equal-width bands in the
    /// log-ISO domain; a per-device override replaces that split where one is known.
    /// </summary>
    internal record struct IsoQualityBoundaries(double GoodMaxIso, double MediumMaxIso);

    internal static class IsoQualityZones
    {
        /// <summary>
        /// Requires minIso &gt; 0 and maxIso &gt; minIso, as checked by TryResolve. Example:
        /// 100..6400 gives a ratio of 64, so the boundaries are 100·4 = 400 and 100·16 = 1600, i.e.
        /// 100, 400, 1600, 6400.
        /// </summary>
        internal static IsoQualityBoundaries ForRange(double minIso, double maxIso)
        {
            var logRatio = maxIso / minIso;
            return new IsoQualityBoundaries(minIso * Math.Cbrt(logRatio), minIso * Math.Cbrt(logRatio * logRatio));
        }

        internal static bool TryResolve(
            EGAVDS_OBVOTO_DEVICE_TYPE? deviceType,
            double minIso,
            double maxIso,
            out IsoQualityBoundaries boundaries,
            IReadOnlyDictionary<EGAVDS_OBVOTO_DEVICE_TYPE, IsoQualityBoundaries>? overrides = null)
        {
            // Written as negated comparisons so a NaN bound also fails; this is the only path that
            // returns false.
            if (!(minIso > 0) || !(maxIso > minIso))
            {
                boundaries = default;
                return false;
            }

            // An override is used only if its two values are ordered. Clamping to the range
            // afterwards can still make them equal when both lie on the same side of it.
            if (deviceType is { } type &&
                (overrides ?? Overrides).TryGetValue(type, out var measured) &&
                measured.GoodMaxIso < measured.MediumMaxIso)
            {
                boundaries = new IsoQualityBoundaries(
                    Math.Clamp(measured.GoodMaxIso, minIso, maxIso),
                    Math.Clamp(measured.MediumMaxIso, minIso, maxIso));
                return true;
            }

            boundaries = ForRange(minIso, maxIso);
            return true;
        }

        // No measured devices yet.
        internal static readonly FrozenDictionary<EGAVDS_OBVOTO_DEVICE_TYPE, IsoQualityBoundaries> Overrides =
            new Dictionary<EGAVDS_OBVOTO_DEVICE_TYPE, IsoQualityBoundaries>().ToFrozenDictionary();
    }
}
