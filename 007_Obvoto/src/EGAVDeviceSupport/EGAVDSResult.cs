namespace Obvoto.EGAVDeviceSupport
{
    // EGAVDS errors
    public enum EGAVDSResult : int
    {
        // >= 0 indicates success, < 0 indicates failure

        EGAVDS_OKAsync = 2,     // RENVIREL_OK_ASYNC
        EGAVDS_OkButIncomplete = 1, // RENVIREL_OK_BUT_INCOMPLETE
        EGAVDS_OK = 0,      // RENVIREL_OK

        /// <summary>
        /// Error codes start at -2; -1 is not defined here, so casting a native -1 gives an unnamed
        /// value.
        /// </summary>
        EGAVDS_ErrInvalidState = -2,    // RENVIREL_ERROR_INVALID_STATE
        EGAVDS_ErrNotAvailable = -3,    // RENVIREL_ERROR_NOT_AVAILABLE
        EGAVDS_ErrInvalidParameter = -4,    // RENVIREL_ERROR_INVALID_PARAMETER
        EGAVDS_ErrNotSupported = -5,    // RENVIREL_ERROR_NOT_SUPPORTED
        EGAVDS_ErrIncompatibleEdid = -6,    // RENVIREL_ERROR_INCOMPATIBLE_EDID
        EGAVDS_ErrReadOnly = -7,    // RENVIREL_ERROR_READ_ONLY
        EGAVDS_ErrAutoModeActive = -8,  // RENVIREL_ERROR_AUTO_MODE_ACTIVE
        EGAVDS_ErrAutoModeRequired = -9,    // RENVIREL_ERROR_AUTO_MODE_REQUIRED
        EGAVDS_ErrReconnecting = -10,   // RENVIREL_ERROR_RECONNECTING
        EGAVDS_RESULT_FAILED_TO_STORE_DISPLAY_TOPOLOGY = -11,   // the display was extended, only storing the layout failed

        /// <summary>
        /// -100 stays apart from the sequential errors, so new specific errors can take -11 and
        /// below.
        /// </summary>
        EGAVDS_ErrUnknown = -100,    // RENVIREL_ERROR_UNKNOWN
    }
}
