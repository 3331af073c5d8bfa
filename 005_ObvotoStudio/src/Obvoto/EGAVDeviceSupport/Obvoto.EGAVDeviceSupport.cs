namespace Obvoto.EGAVDeviceSupport
{
    /// <summary>
    /// Represents a collection of audio input options for the device.
    /// </summary>
    public enum EGAVDS_AUDIO_INPUT : int
    {
        /// <summary>
        /// Invalid audio input.
        /// </summary>
        EGAVDS_AUDIO_INPUT_INVALID = 0,

        /// <summary>
        /// HDMI audio input.
        /// </summary>
        EGAVDS_AUDIO_INPUT_HDMI,

        /// <summary>
        /// Analog audio input.
        /// </summary>
        EGAVDS_AUDIO_INPUT_ANALOG,
    }

    /// <summary>
    /// Enum that defines the color range of the device.
    /// </summary>
    public enum EGAVDS_COLOR_RANGE : int
    {
        /// <summary>
        /// Invalid color range.
        /// </summary>
        EGAVDS_COLOR_RANGE_INVALID = -1,

        /// <summary>
        /// Bypass color range.
        /// </summary>
        EGAVDS_COLOR_RANGE_BYPASS = 0,

        /// <summary>
        /// Expand color range.
        /// </summary>
        EGAVDS_COLOR_RANGE_EXPAND,

        /// <summary>
        /// Shrink color range.
        /// </summary>
        EGAVDS_COLOR_RANGE_SHRINK,
    }

    /// <summary>
    /// Enum that defines the bus type of a device.
    /// </summary>
    public enum EGAVDS_BUS_TYPE : int
    {
        /// <summary>
        /// Invalid bus type.
        /// </summary>
        EGAVDS_BUS_TYPE_INVALID = -1,

        /// <summary>
        /// Unknown bus type.
        /// </summary>
        EGAVDS_BUS_TYPE_UNKOWN = 0,

        /// <summary>
        /// USB bus type.
        /// </summary>
        EGAVDS_BUS_TYPE_USB,

        /// <summary>
        /// PCI bus type.
        /// </summary>
        EGAVDS_BUS_TYPE_PCI,
    }

    /// <summary>
    /// Enumerates the possible result values returned by various EGAV device support api calls.
    /// </summary>
    public enum EGAVDSResult
    {
        /// <summary>
        /// Indicates successful execution of the api call.
        /// </summary>
        EGAVDS_OK = 0,

        /// <summary>
        /// Indicates that the api call failed due to invalid state.
        /// </summary>
        EGAVDS_ErrInvalidState = -2,

        /// <summary>
        /// Indicates that the api call is invoked without a valid device id.
        /// </summary>
        EGAVDS_ErrNotAvailable = -3,

        /// <summary>
        /// Indicates that the api call failed because the client passed an invalid parameter to the API.
        /// </summary>
        EGAVDS_ErrInvalidParameter = -4,

        /// <summary>
        /// Indicates that the api call failed because the requested feature or operation is not supported by the device
        /// or the driver.
        /// Callers should handle this error gracefully and potentially use an alternative approach if such is possible.
        /// </summary>        
        EGAVDS_ErrNotSupported = -5,

        /// <summary>
        /// Indicates an incompatible EDID.
        /// </summary>
        EGAVDS_ErrIncompatibleEdid = -6,

        /// <summary>
        /// This error code is used to communicate generic failure states.
        /// Callers should treat this as an unexpected error and handle it gracefully.
        /// </summary>
        EGAVDS_ErrUnknown = -100
    }
}
