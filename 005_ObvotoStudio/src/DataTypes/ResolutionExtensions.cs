/*
 * Converts between pixel heights and Resolution buckets. ToResolution rounds down, so 1200 becomes
 * FHD1080 and anything below 1080, including 0, becomes HD720. ToSize derives the width by
 * truncation: 1080 at 16/9 gives 1920.
 */
using Obvoto.BaseClasses.Core.Helper;

namespace Obvoto.Studio.DataTypes;

public static class ResolutionExtensions
{
    public static Resolution ToResolution(this uint height) => height switch
    {
        < 1080 => Resolution.HD720,
        < 1440 => Resolution.FHD1080,
        < 2160 => Resolution.QHD1440,
        _ => Resolution.UHD2160
    };

    public static uint ToHeight(this Resolution resolution) => resolution switch
    {
        Resolution.HD720 => 720,
        Resolution.FHD1080 => 1080,
        Resolution.QHD1440 => 1440,
        _ => 2160
    };

    public static (uint width, uint height) ToSize(this Resolution resolution, Fraction aspectRatio)
    {
        uint height = resolution.ToHeight();
        return ((uint)((decimal)height * (decimal)aspectRatio), height);
    }
}
