    using System.Security;
    using Obvoto.BaseClasses.WinUI;

#pragma warning disable CS0169, CS1587, CS1591, CS1712

    #pragma warning disable CS0414

    namespace Obvoto.EGAVDeviceSupport
    {
        /// <summary>
        /// Members after UNKNOWN count up implicitly, so OS is 1, DEVICE is 2 and
        /// ESTIMATE_PRODUCT_ID is 3.
        /// </summary>
        public enum EGAVDS_USB_SPEED_SOURCE
	        {
	            EGAVDS_USB_SPEED_SOURCE_UNKNOWN = 0,
	            EGAVDS_USB_SPEED_SOURCE_OS,
	            EGAVDS_USB_SPEED_SOURCE_DEVICE,
	            EGAVDS_USB_SPEED_SOURCE_ESTIMATE_PRODUCT_ID,
	        };

        /// <summary>
        /// Codes are grouped by hundreds per phase, with +1 for success and +2 for error inside a
        /// phase; for example 200 is Updating, 201 succeeded and 202 failed, while Invalid sits
        /// below every phase at -1.
        /// </summary>
        public enum FWUpdateStatus
	        {
	            Invalid = -1,
	            Preparing = 100,
	            PreparingDoneWithSuccess = 101,
	            PreparingDoneWithError = 102,
	            Updating = 200,
	            UpdatingSucceeded = 201,
	            UpdatingFailed = 202,
	            ReconnectingUSB = 300,
	            ReconnectingUSBSucceeded = 301,
	            ReconnectingUSBFailed = 302,
	            ReconnectingUSBAfterAbort = 303,
	            ReconnectingUSBAfterAbortSucceeded = 304,
	            Success = 400,
	            SuccessNeedsUSBReconnect = 401,
	            Failed = 450,
	            Aborted = 500,
	        };

        public enum PROMPTER_DEVICE_CHANGE
	        {
	            PROMPTER_DEVICE_CHANGE_ADDED = 0,
	            PROMPTER_DEVICE_CHANGE_REMOVED,
	            PROMPTER_DEVICE_CHANGE_CHANGED,
	        };

        public enum PROMPTER_DEVICE_MONITOR_MODE
	        {
	            PROMPTER_DEVICE_MONITOR_MODE_UNKNOWN = 0,
	            PROMPTER_DEVICE_MONITOR_MODE_EXTENDED,
	            PROMPTER_DEVICE_MONITOR_MODE_MIRRORED,
	            PROMPTER_DEVICE_MONITOR_MODE_OFF,
	        };

        public enum PROMPTER_DEVICE_TYPE
	        {
	            /// <summary>
	            /// INVALID is -1, outside the 0 and 1 used by the real device types.
	            /// </summary>
	            PROMPTER_DEVICE_TYPE_INVALID = -1,
	            PROMPTER_DEVICE_TYPE_PROMPTER = 0,
	            PROMPTER_DEVICE_TYPE_PROMPTER_XL = 1,
	        };

        public enum PROMPTER_ROTATION_STATE
	        {
	            /// <summary>
	            /// Each value equals its angle, so casting to int gives the rotation in degrees.
	            /// </summary>
	            PROMPTER_ROTATION_STATE_0 = 0,
	            PROMPTER_ROTATION_STATE_90 = 90,
	            PROMPTER_ROTATION_STATE_180 = 180,
	            PROMPTER_ROTATION_STATE_270 = 270,
	        };
    } // namespace Obvoto.EGAVDeviceSupport

    #pragma warning restore CS0414

#pragma warning restore CS0169, CS1587, CS1591, CS1712
