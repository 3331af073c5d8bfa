    /*
     * Registers and unregisters ICaptureEventHandler instances with a capture event dispatcher,
     * mirroring ICameraEventDispatcher but for capture devices rather than cameras.
     */
    using Windows.Win32;
    using Windows.Win32.System.Com;
    using System.Web;
    using System.Collections.Concurrent;
    using Microsoft.Extensions.Logging;
    using Obvoto.EGAVDeviceSupport;
    using Microsoft.Extensions.DependencyInjection;

    namespace Obvoto.Studio.Common.Services
    {
        public interface ICaptureEventDispatcher {
            void RegisterCaptureHandler(ICaptureEventHandler handler);
            void UnregisterCaptureHandler(ICaptureEventHandler handler);
        }
    }
