    /*
     * Lets objects implementing ICameraEventHandler be added to and removed from a camera event
     * dispatcher, one handler per call.
     */
    using Obvoto.EGAVDeviceSupport;
    using System.Collections.Concurrent;
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.DependencyInjection;

    namespace Obvoto.Studio.Common.Services
    {
        public interface ICameraEventDispatcher {
            void RegisterCameraHandler(ICameraEventHandler handler);
            void UnregisterCameraHandler(ICameraEventHandler handler);
        }
    }
