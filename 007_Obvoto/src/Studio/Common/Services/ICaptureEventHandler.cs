    /*
     * Callback contract for capture device events; unlike ICameraEventHandler it takes an
     * EGAVDS_DEVICE_HANDLE and has no property-change callback, so every capture event arrives
     * through OnCaptureEvent with its type and data.
     */
    using Microsoft.Extensions.Logging;
    using Obvoto.EGAVDeviceSupport;
    using Obvoto.Studio.Common.Services;

#pragma warning disable CS0169, CS1587, CS1591, CS1712, CS0067, CS0414, IDE0060, CA1822, CA1718, SA1204, SA1310, SA1315, SA1600  // Needed because this file contains a mix of well documented code and stubbed only code based on interface definitions

    namespace Obvoto.Studio.Common.Services
    {
        public interface ICaptureEventHandler {
            void OnCaptureEvent(EGAVDS_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data);
        }
    }

    #pragma warning restore CS0067
