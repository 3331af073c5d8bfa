/*
 * Assigns fixed numeric ids to camera properties in separate ranges: camera terminal controls 0 to
 * 12, processing unit controls 20 to 34, extension unit controls 50 to 75, and readouts 100 to
 * 108. Every member has an explicit value, so adding one never shifts the others.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum CAMERA_UVC_PROPERTY_ID
    {
        /// <summary>
        /// -1 lies below every real id, so it cannot collide with the first camera terminal id, 0.
        /// </summary>
        CAMERA_UVC_PROP_INVALID = -1,

        // MARK: - replacement for UVC Camera Terminal properties

        CAMERA_UVC_PROP_CT_AUTO_EXPOSURE_MODE = 0,
        CAMERA_UVC_PROP_CT_AUTO_EXPOSURE_PRIORITY = 1,
        CAMERA_UVC_PROP_CT_EXPOSURE_TIME = 2,
        CAMERA_UVC_PROP_CT_AUTO_FOCUS = 3,
        CAMERA_UVC_PROP_CT_FOCUS = 4,
        CAMERA_UVC_PROP_CT_SIMPLE_FOCUS = 5,
        CAMERA_UVC_PROP_CT_IRIS = 6,
        CAMERA_UVC_PROP_CT_ZOOM = 7,
        CAMERA_UVC_PROP_CT_PAN = 8,
        CAMERA_UVC_PROP_CT_ROLL = 9,
        CAMERA_UVC_PROP_CT_TILT = 10,
        CAMERA_UVC_PROP_CT_DIGITAL_WINDOWING = 11,
        CAMERA_UVC_PROP_CT_REGION_OF_INTEREST = 12,

        // MARK: - replacement for UVC Processing Unit properties

        CAMERA_UVC_PROP_PU_BRIGHTNESS = 20,
        CAMERA_UVC_PROP_PU_HUE = 21,
        CAMERA_UVC_PROP_PU_SATURATION = 22,
        CAMERA_UVC_PROP_PU_SHARPNESS = 23,
        CAMERA_UVC_PROP_PU_GAMMA = 24,
        CAMERA_UVC_PROP_PU_DIGITAL_MULTIPLIER = 25,
        CAMERA_UVC_PROP_PU_AUTO_WHITE_BALANCE_TEMP = 26,
        CAMERA_UVC_PROP_PU_WHITE_BALANCE_TEMP = 27,
        CAMERA_UVC_PROP_PU_WHITE_BALANCE_TEMP_COMPONENT = 28,
        CAMERA_UVC_PROP_PU_BACKLIGHT_COMPENSATION = 29,
        CAMERA_UVC_PROP_PU_CONTRAST = 30,
        CAMERA_UVC_PROP_PU_GAIN = 31,
        /// <summary>
        /// Power line frequency also has extension unit ids 61 and 62; those are separate values
        /// from this one.
        /// </summary>
        CAMERA_UVC_PROP_PU_POWER_LINE_FREQUENCY = 32,
        CAMERA_UVC_PROP_PU_ANALOG_VIDEO_STANDARD = 33,
        CAMERA_UVC_PROP_PU_ANALOG_VIDEO_LOCK_STATUS = 34,

        // MARK: - extension unit properties

        CAMERA_UVC_PROP_XU_WHITE_BALANCE_TINT = 50,
        /// <summary>
        /// Extension unit ids begin at 50, which leaves 35 to 49 unassigned.
        /// </summary>
        CAMERA_UVC_PROP_XU_VIBRANCY = 51,
        CAMERA_UVC_PROP_XU_AE_METERING = 52,
        CAMERA_UVC_PROP_XU_EXPOSURE_TIME_ABSOLUTE = 53,
        CAMERA_UVC_PROP_XU_AE_PRIORITY_DEFAULTS = 54,
        CAMERA_UVC_PROP_XU_FLIP_AND_MIRROR = 55,
        CAMERA_UVC_PROP_XU_HDR = 56,
        CAMERA_UVC_PROP_XU_NOISE_REDUCTION = 57,
        CAMERA_UVC_PROP_XU_NOISE_REDUCTION_2D = 58,
        CAMERA_UVC_PROP_XU_NOISE_REDUCTION_3D = 59,
        CAMERA_UVC_PROP_XU_AF_METERING = 60,
        CAMERA_UVC_PROP_XU_POWER_LINE_FREQUENCY = 61,
        CAMERA_UVC_PROP_XU_POWER_LINE_FREQUENCY_MODE = 62,
        CAMERA_UVC_PROP_XU_USB_TRANSFER_MODE = 63,
        // 64 - 66 reserved

        CAMERA_UVC_PROP_XU_VIRT_EV_COMPENSATION = 67,
        /// <summary>
        /// Numbering resumes at 67 after the reserved 64 to 66, and then runs without gaps to 75.
        /// </summary>
        CAMERA_UVC_PROP_XU_LED_BRIGHTNESS = 68,
        CAMERA_UVC_PROP_XU_ENCODER_BITRATE = 69,
        CAMERA_UVC_PROP_XU_USB_POWER_SPEC = 70,
        CAMERA_UVC_PROP_XU_VIRT_DYNAMIC_RANGE = 71,
        CAMERA_UVC_PROP_XU_VIRT_LED_MODE = 72,
        CAMERA_UVC_PROP_XU_VIRT_ISO = 73,
        CAMERA_UVC_PROP_XU_VIRT_SHUTTER_SPEED = 74,
        CAMERA_UVC_PROP_XU_BINNING_MODE = 75,

        /// <summary>
        /// The readout block starts at 100, which leaves 76 to 99 unassigned. Its highest id, 108,
        /// is still below the closing count of 128, so every valid id fits a 128-slot index range.
        /// </summary>
        CAMERA_UVC_PROP_XU_AE_CURRENT_VALUE = 100,
        CAMERA_UVC_PROP_XU_AE_TARGET_VALUE = 101,
        CAMERA_UVC_PROP_XU_GAIN_VALUE = 102,
        CAMERA_UVC_PROP_XU_EXPOSURE_TIME_VALUE = 103,
        CAMERA_UVC_PROP_XU_FOCUS_VALUE = 104,
        CAMERA_UVC_PROP_XU_WB_TEMPERATURE_VALUE = 105,
        CAMERA_UVC_PROP_XU_TINT_VALUE = 106,
        CAMERA_UVC_PROP_XU_AF_CURRENT_VALUE = 107,
        CAMERA_UVC_PROP_XU_AF_TARGET_VALUE = 108,

        // don't count (and increase) this
        CAMERA_UVC_PROPERTY_MAX_COUNT = 128,
    }
}
