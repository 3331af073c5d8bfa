/*
 * Builds immutable snapshots of a capture input signal from the device library's raw structs. The
 * signal constructor copies the status flags, packs width, height and frame rate into a
 * VideoFormat, and takes the HDR flag and SPD data as separate arguments. SpdInfoModel infers the
 * source console from its description text.
 */
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.Studio.DataTypes;
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Models.VideoDevice;

internal readonly record struct InputSignalStatusModel(
    bool HasSignal,
    bool IsInterlaced,
    bool IsHDCPProtected,
    VideoFormat Format,
    bool IsHDR,
    SpdInfoModel SpdInfo)
{
    public InputSignalStatusModel(
        EGAVDS_SIGNAL_STATUS signalStatus,
        bool isHdr,
        SpdInfoModel spdInfo)
        : this(
            signalStatus.hasSignal,
            signalStatus.isInterlaced,
            signalStatus.isHDCPProtected,
            new VideoFormat(
                signalStatus.width.ToUnsignedOrZero(),
                signalStatus.height.ToUnsignedOrZero(),
                Fraction.FromDouble(signalStatus.frameRate)),
            isHdr,
            spdInfo)
    {
    }

    public Fraction AspectRatio => Format.AspectRatio;
}

internal readonly record struct SpdInfoModel(string Manufacturer, string Description, string TypeDescription, int Type)
{
    /// <summary>
    /// The library's typeString field becomes TypeDescription; the other three fields map by name.
    /// </summary>
    public SpdInfoModel(EGAVDS_SPD_INFO spdInfo) : this(spdInfo.manufacturer, spdInfo.description, spdInfo.typeString, spdInfo.type)
    {
    }

    public InputDevice InputDevice
    {
        get
        {
            // Arms are tried top-down with case ignored. Null or empty is caught first, before
            // Contains runs. "xbox" is tested before "playstation" or "PS", so a description
            // holding both "Xbox" and "PS" yields XBox.
            return Description switch
            {
                null or "" => InputDevice.Generic,
                _ when Description.Contains("xbox", StringComparison.OrdinalIgnoreCase) => InputDevice.XBox,
                _ when Description.Contains("playstation", StringComparison.OrdinalIgnoreCase) || Description.Contains("PS", StringComparison.OrdinalIgnoreCase) => InputDevice.PlayStation,
                _ => InputDevice.Generic
            };
        }
    }
}
