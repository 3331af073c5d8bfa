using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.WaveLink.Configuration
{   
    /// <summary>
    ///     Obvoto WaveLink specific ISettingsService extensions.
    /// </summary>
    public static class SettingsServiceExtensions
    {
        /// <summary>
        ///     Get whether an Obvoto (Wave) device is onboarded.
        /// </summary>
        /// <param name="settingsService"> Settings containing the onboarding settings. </param>
        /// <param name="serialNumber"> Serial number of the device to check for onboarding state. </param>
        /// <returns> Whether the device was onboarded or not. </returns>
        public static bool GetIsObvotoDeviceOnboarded(this ISettingsService settingsService, string serialNumber)
        {
            // The check is an ordinal, case-sensitive match on the stored list, so a serial number
            // differing only in case counts as not onboarded.
            return settingsService.Get(WaveLinkSettings.OnboardedObvotoDeviceSerialNumbers).Contains(serialNumber);
        }

        /// <summary>
        ///     Sets whether an Obvoto (Wave) device is onboarded.
        /// </summary>
        /// <param name="settingsService"> Settings containing the onboarding settings. </param>
        /// <param name="serialNumber"> Serial number of the device to set for onboarding state. </param>
        /// <param name="isOnboarded"> Value to set the onboarding state to. </param>
        public static void SetIsObvotoDeviceOnboarded(this ISettingsService settingsService, string serialNumber, bool isOnboarded)
        {
            // The list returned by Get is changed in place and then written back, so Set always
            // runs, even when nothing changed.
            var currentOnboardedDevices = settingsService.Get(WaveLinkSettings.OnboardedObvotoDeviceSerialNumbers);
            var isSerialNumberAlreadyOnboarded = currentOnboardedDevices.Contains(serialNumber);

            // The containment check keeps the list free of duplicates when the same serial number
            // is marked onboarded twice.
            if (isOnboarded && !isSerialNumberAlreadyOnboarded)
            {
                currentOnboardedDevices.Add(serialNumber);
            }
            else if (!isOnboarded && isSerialNumberAlreadyOnboarded)
            {
                currentOnboardedDevices.Remove(serialNumber);
            }
            // Setting the same list back is what persists the change; a change to the list alone
            // is not shown to be saved.
            settingsService.Set(WaveLinkSettings.OnboardedObvotoDeviceSerialNumbers, currentOnboardedDevices);
        }
    }
}
