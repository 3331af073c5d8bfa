    using System;
    using Windows.Devices.Enumeration;
    using Windows.Win32;
    using Windows.Win32.System.Com;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging;
    using Obvoto.BaseClasses.WinUI;



#pragma warning disable CS0169, CS1587, CS1591, CS1712
    namespace Obvoto.Studio.Common.Services
    {
        
        /// <summary>
        /// Audio Device interface services which derives from DeviceWatcherService, for Audio Capture and
        /// Mix Device Types. Needs to use IMMDeviceEnumerator instead of the DeviceInformation/DisplayInformation
        /// Windows interfaces, since neither of those can be used for Audio Capture nor Mix Devices.
        /// </summary>
        public interface IAudioDeviceWatcherService : IDeviceWatcherService {
            /// <summary>
            /// The event argument is the new default device id as a string.
            /// </summary>
            event EventHandler<string>? DefaultDeviceChanged;

            /// <summary>
            /// This is nullable, because there may be no default device.
            /// </summary>
            string? DefaultDeviceId { get; }
        }

        #pragma warning restore CS0067
    }
