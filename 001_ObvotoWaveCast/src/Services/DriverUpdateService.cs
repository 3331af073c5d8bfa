using System;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.WinUI.DriverUpdate;

namespace Obvoto.WaveCast.Services
{
    /// <summary>
    /// Service to handle WaveCast driver updates using the shared driver update framework
    /// </summary>
    public class DriverUpdateService
    {
        private readonly DriverUpdateViewModel _driverUpdateViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="DriverUpdateService"/> class.
        /// </summary>
        /// <param name="viewModel">The driver update view model instance</param>
        public DriverUpdateService(DriverUpdateViewModel viewModel)
        {
            _driverUpdateViewModel = viewModel;
        }

        /// <summary>
        /// Checks for WaveCast driver updates
        /// </summary>
        /// <returns>Task representing the async operation</returns>
        public async Task CheckForUpdatesAsync()
        {
            // Get current driver version from WaveCast API
            System.Version currentVersion = GetCurrentWaveCastVersionAsVersion();

            // Check for updates
            await _driverUpdateViewModel.CheckForDriverUpdatesAsync(
                "Obvoto Wave Cast Driver",
                currentVersion);
        }

        /// <summary>
        /// Gets the current WaveCast driver version as a System.Version object
        /// </summary>
        /// <returns>Current driver version</returns>
        private static System.Version GetCurrentWaveCastVersionAsVersion()
        {
            try
            {
                // Get version string from WaveCast API
                string versionString = WaveCastAPI.GetWaveCastVersion();

                // Parse version string to System.Version
                if (System.Version.TryParse(versionString, out System.Version result))
                {
                    return result;
                }

                // Fallback to app version if parsing fails
                return BaseClasses.Core.Common.GetExeVersion();
            }
            catch (Exception)
            {
                // Fallback to a default version if everything fails
                return new System.Version(1, 0, 0, 0);
            }
        }
    }
}
