/*
 * Converts a QualityPreset into matching percentage and fractional scales; any preset other than
 * Low, Standard or High maps to 100 and 1.0.
 */
namespace Obvoto.Studio.DataTypes;

public static class QualityPresetExtensions
{
    public static uint ToQualityPercentage(this QualityPreset preset) => preset switch
    {
        QualityPreset.Low => 60,
        QualityPreset.Standard => 75,
        QualityPreset.High => 90,
        _ => 100
    };

    public static double ToQualityValue(this QualityPreset preset) => preset switch
    {
        QualityPreset.Low => 0.6,
        QualityPreset.Standard => 0.75,
        QualityPreset.High => 0.9,
        _ => 1.0
    };
}
