/*
 * Maps capture device types to UI resources and capabilities using two frozen lookup tables, built
 * once when the class is first used. The image-name table drives two methods. IsSupported treats a
 * type as supported exactly when it has an image entry. ToDeviceImageUri looks up that entry, or
 * falls back to the placeholder name, and hands the name to DeviceImages.ToUri. A separate table
 * lists capture formats per device, so a type can be supported yet have no formats.
 * ToNavigationGlyph and IsCamLink decide by fixed checks and use neither table.
 */
using System.Collections.Frozen;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.Studio.Common.Ui;

namespace Obvoto.Studio.DataTypes;

internal static class DeviceTypeExtensions
{
    /// <summary>
    /// Name passed to DeviceImages.ToUri for any device type missing from _deviceImageNames, so
    /// every device type still yields a URI.
    /// </summary>
    private const string _placeholderImageName = "placeholder";

    /// <summary>
    /// Several device types share one image name: HD60_X, 4K_X and 4K_S all resolve to the same
    /// picture, and every Cam Link variant here except the MK2 shares one. The key set doubles as
    /// the supported-device list, so adding a device here makes IsSupported return true for it. A
    /// duplicate key would make the Dictionary initializer throw while the type is being
    /// initialized.
    /// </summary>
    private static readonly FrozenDictionary<EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE, string> _deviceImageNames =
        new Dictionary<EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE, string>() {
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_HD60_SPLUS, "game-capture-hd60-s+" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_HD60_X, "game-capture-hd60-x-4k-x" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_GAMECAPTURE_NEO, "game-capture-neo" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K_X, "game-capture-hd60-x-4k-x" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K_S, "game-capture-hd60-x-4k-x" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K60_PRO, "game-capture-4k60-pro" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K60_PRO_MK2, "game-capture-4k60-pro" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K_PRO, "game-capture-4k-pro" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM, "Facecam" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_PRO, "FacecamPro" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_MK2, "FacecamMK2" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_MK2_REV2, "FacecamMK2" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_NEO, "FacecamNeo" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_4K, "Facecam4K" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK_4K, "CamLink4K" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK_4K_REV3, "CamLink4K" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK_4K_REV4, "CamLink4K" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK, "CamLink4K" },
            { EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK_4K_MK2, "CamLink4KMK2" }
        }.ToFrozenDictionary();

    /// <summary>
    /// Picks one of three glyph strings. FACECAM_NEO gets its own glyph whatever isCameraDevice is.
    /// Any other type gets one glyph when isCameraDevice is true and a third otherwise, so the
    /// device type matters only for that single case.
    /// </summary>
    public static string ToNavigationGlyph(
        this EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE deviceType, bool isCameraDevice) =>
        deviceType == EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_NEO ?
            "\uEBE1" :
                isCameraDevice ? "\uEBDF" : "\uEC21";

    /// <summary>
    /// Support means having an image entry, not having capture formats: FACECAM is supported here,
    /// yet GetSupportedCaptureFormats returns an empty array for it.
    /// </summary>
    public static bool IsSupported(this EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE deviceType) =>
        _deviceImageNames.ContainsKey(deviceType);

    /// <summary>
    /// Decided by a fixed pattern rather than by either table, so a new Cam Link variant has to be
    /// added here as well as to whichever dictionaries apply.
    /// </summary>
    public static bool IsCamLink(this EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE deviceType) =>
        deviceType is EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK_4K or
        EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK_4K_REV3 or
        EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK_PRO or
        EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK_4K_REV4 or
        EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK or
        EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK_4K_MK2;

    /// <summary>
    /// For example, a type absent from _deviceImageNames reaches DeviceImages.ToUri as
    /// "placeholder" rather than causing a lookup failure.
    /// </summary>
    public static Uri ToDeviceImageUri(this EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE deviceType) =>
        DeviceImages.ToUri(_deviceImageNames.TryGetValue(deviceType, out string? image) ? image : _placeholderImageName);

    /// <summary>
    /// Formats per device type, kept in the order listed. Only the capture devices named here have
    /// entries, so the Facecams and the Cam Link types other than the MK2 have none. Callers
    /// receive the stored array itself, so it should be treated as read-only.
    /// </summary>
    private static readonly FrozenDictionary<EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE, CaptureFormat[]> _supportedCaptureFormats =
        new Dictionary<EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE, CaptureFormat[]>() {
            [EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK_4K_MK2] =
            [
                new CaptureFormat(3840, 2160, 30, VideoSubtype.H264),
                new CaptureFormat(1920, 1080, 60, VideoSubtype.H264)
            ],
            [EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_HD60_SPLUS] =
            [
                new CaptureFormat(3840, 2160, 30, VideoSubtype.H264),
                new CaptureFormat(1920, 1080, 60, VideoSubtype.H264),
                new CaptureFormat(1920, 1080, 60, VideoSubtype.MJPEG),
            ],
            [EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_HD60_X] =
            [
                new CaptureFormat(3840, 2160, 30, VideoSubtype.H264),
                new CaptureFormat(2560, 1440, 60, VideoSubtype.H264),
                new CaptureFormat(1920, 1080, 120, VideoSubtype.H264),
                new CaptureFormat(1920, 1080, 60, VideoSubtype.MJPEG),
            ],
            [EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_GAMECAPTURE_NEO] =
            [
                new CaptureFormat(3840, 2160, 60, VideoSubtype.H264),
                new CaptureFormat(1920, 1080, 120, VideoSubtype.H264)
            ],
            [EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K_X] =
            [
                new CaptureFormat(3840, 2160, 144, VideoSubtype.H264),
                new CaptureFormat(2560, 1440, 144, VideoSubtype.H264),
                new CaptureFormat(1920, 1080, 240, VideoSubtype.H264),
                new CaptureFormat(3840, 2160, 30, VideoSubtype.MJPEG),
                new CaptureFormat(2560, 1440, 60, VideoSubtype.MJPEG),
                new CaptureFormat(1920, 1080, 120, VideoSubtype.MJPEG),
            ],
            [EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K_S] =
            [
                new CaptureFormat(3840, 2160, 60, VideoSubtype.H264),
                new CaptureFormat(2560, 1440, 60, VideoSubtype.H264),
                new CaptureFormat(1920, 1080, 120, VideoSubtype.H264),
                new CaptureFormat(1920, 1080, 60, VideoSubtype.MJPEG),
            ],
            [EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K60_PRO] =
            [
                new CaptureFormat(3840, 2160, 60, VideoSubtype.H264),
                new CaptureFormat(2560, 1440, 144, VideoSubtype.H264),
            ],
            [EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K60_PRO_MK2] =
            [
                new CaptureFormat(3840, 2160, 60, VideoSubtype.H264),
                new CaptureFormat(2560, 1440, 144, VideoSubtype.H264),
                new CaptureFormat(2560, 1440, 144, VideoSubtype.MJPEG)
            ],
            [EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K_PRO] =
            [
                new CaptureFormat(3840, 2160, 60, VideoSubtype.H264),
                new CaptureFormat(2560, 1440, 144, VideoSubtype.H264),
                new CaptureFormat(1920, 1080, 240, VideoSubtype.H264),
                new CaptureFormat(3840, 2160, 60, VideoSubtype.MJPEG),
                new CaptureFormat(2560, 1440, 144, VideoSubtype.MJPEG),
                new CaptureFormat(1920, 1080, 240, VideoSubtype.MJPEG)
            ],
        }.ToFrozenDictionary();

    /// <summary>
    /// Types without an entry yield an empty array rather than null, so callers can iterate the
    /// result without a null check; FACECAM_4K, for example, gives [].
    /// </summary>
    public static CaptureFormat[] GetSupportedCaptureFormats(this EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE deviceType) =>
        _supportedCaptureFormats.TryGetValue(deviceType, out CaptureFormat[]? formats) ? formats : [];
}
