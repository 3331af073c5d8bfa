    /*
     * Callback contract for camera events: each call receives the device handle and event type,
     * plus either event data or the UVC property id that changed.
     */
    using Obvoto.EGAVDeviceSupport;
    using Obvoto.Studio.Common.Services;
    using Microsoft.Extensions.Logging;

#pragma warning disable CS0169, CS1587, CS1591, CS1712, CS0067, CS0414, IDE0060, CA1822, CA1718, SA1204, SA1310, SA1315, SA1600, SA1636, SA1649  // Needed because this file contains a mix of well documented code and stubbed only code based on interface definitions

    namespace Obvoto.Studio.Common.Services
    {
        public interface ICameraEventHandler {
            void OnCameraEvent(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data);
            /// <summary>
            /// Kept apart from OnCameraEvent because it carries a CAMERA_UVC_PROPERTY_ID instead of
            /// event data.
            /// </summary>
            void OnCameraPropertyChanged(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, CAMERA_UVC_PROPERTY_ID propertyId);
        }
    }

    #pragma warning restore CS0067
