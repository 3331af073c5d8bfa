/*
 * Maps a device's preferred colour space to the video subtype used for it, with a fallback for any
 * value not listed.
 */
using Obvoto.BaseClasses.Core.Extensions;

namespace Obvoto.Studio.DataTypes;

public static class VideoSubtypeExtensions
{
    /// <summary>
    /// SDR maps to NV12, and the three Rec2020 variants map to P010, P210 or Y010. Any other value,
    /// including an undefined numeric one, becomes Unknown.
    /// </summary>
    public static VideoSubtype ToSubtype(this Obvoto.EGAVDeviceSupport.EGAVDS_PREFERRED_COLOR_SPACE colorSpace) =>
        colorSpace switch
        {
            Obvoto.EGAVDeviceSupport.EGAVDS_PREFERRED_COLOR_SPACE.SDR                  => VideoSubtype.NV12,
            Obvoto.EGAVDeviceSupport.EGAVDS_PREFERRED_COLOR_SPACE.Rec2020PQ            => VideoSubtype.P010,
            Obvoto.EGAVDeviceSupport.EGAVDS_PREFERRED_COLOR_SPACE.Rec2020HLG           => VideoSubtype.P210,
            Obvoto.EGAVDeviceSupport.EGAVDS_PREFERRED_COLOR_SPACE.Rec2020PQScattering => VideoSubtype.Y010,
            _                                                                         => VideoSubtype.Unknown
        };
}
