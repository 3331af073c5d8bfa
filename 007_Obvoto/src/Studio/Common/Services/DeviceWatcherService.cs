    using System;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading.Tasks;
    using Windows.Devices.Enumeration;
    using Windows.Win32;
    using Windows.Win32.System.Com;
    using Microsoft.Extensions.Logging;

#pragma warning disable CS0169, CS1587, CS1591, CS1712, CA1822, CS0067 // Needed because this file contains a mix of well documented code and stubbed only code based on interface definitions

    namespace Obvoto.Studio.Common.Services
    {
        /// <summary>
        /// The values are implicit and Stopped is 0, so a new service starts out as Stopped.
        /// </summary>
        public enum DeviceWatcherServiceStatus
        {
            Stopped,
            Enumerating,
            Watching
        }

        /// <summary>
        /// App level capability monitor that watches for perrmissions on the
        /// current platform we are running on.
        /// </summary>
        public interface IAppCapabilityMonitor
        {
            /// <summary>Indicates that the state of the permissions has changed.</summary>
            event EventHandler<bool> PermissionsChanged;

            /// <summary>Returns true if the app has the required permissions.</summary>
            bool HasPermissions { get; }

            /// <summary>Initiate monitoring for whether the app has the needed permissions.</summary>
            /// <returns>Task that the monitoring has been started.</returns>
            Task StartMonitoringAsync();

            /// <summary>Stop monitoring for whether the app has the needed permissions.</summary>
            void StopMonitoring();
        }

        #pragma warning restore CS0067
    }
