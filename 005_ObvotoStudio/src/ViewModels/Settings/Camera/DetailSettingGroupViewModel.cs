/*
 * Groups the Detail-tab camera settings (sharpness, noise reduction and anti-flicker) and decides
 * whether the tab is shown. TryCreateAsync starts the three child factories concurrently, waits
 * for all of them, and returns null when every one returned null, so a device supporting none of
 * them gets no group. Otherwise it stores each child, some possibly null, in its property, passes
 * them to AddSettings and computes IsShown. The constructor subscribes to Settings changes so
 * IsShown keeps tracking whether the collection has entries. RestoreGroupDefaultsAsync resets each
 * present child in turn.
 */
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>SettingGroupViewModel for the Detail tab in the capture device settings.</summary>
    internal class DetailSettingGroupViewModel : CameraSettingGroupViewModel
    {
        public DetailSettingGroupViewModel(IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            ISettingsService settingsService,
            ILocalizationManager localizationManager,
            IAudioVideoState? audioVideoState = null) : base(model, dispatcher,
            "Detail",
            settingsService, audioVideoState)
        {
            // Keeps IsShown in step with later additions or removals, not only the initial
            // population.
            Settings.CollectionChanged += OnSettingsChanged;
        }

        public SharpnessSettingViewModel? SharpnessSettingVm { get; private set; }
        public NoiseReductionSettingViewModel? NoiseReductionSettingVm { get; private set; }
        public AntiFlickerSettingViewModel? AntiFlickerSettingVm { get; private set; }

        public static async Task<DetailSettingGroupViewModel?> TryCreateAsync(IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher, IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState, ISettingsService settingsService, ILocalizationManager localizationManager)
        {
            // The three tasks are started without awaiting each one, so their device queries
            // overlap.
            var sharpnessSettingVm =
                SharpnessSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
            var noiseReductionSettingVm = NoiseReductionSettingViewModel.TryCreateAsync(model, dispatcher,
                yearlyStatistics, audioVideoState, localizationManager);
            var antiFlickerSettingVm = AntiFlickerSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics,
                audioVideoState, localizationManager);

            // Reading Result afterwards does not block because all three tasks have completed. If
            // any factory throws, WhenAll rethrows and no group is created.
            await Task.WhenAll(sharpnessSettingVm, noiseReductionSettingVm, antiFlickerSettingVm);

            // For example, if only anti-flicker is supported, this check fails and the group is
            // built with two null child properties.
            if (sharpnessSettingVm.Result == null && noiseReductionSettingVm.Result == null &&
                antiFlickerSettingVm.Result == null)
            {
                return null;
            }

            DetailSettingGroupViewModel vm = new DetailSettingGroupViewModel(model, dispatcher,
                settingsService, localizationManager, audioVideoState);

            vm.SharpnessSettingVm = sharpnessSettingVm.Result;
            vm.NoiseReductionSettingVm = noiseReductionSettingVm.Result;
            vm.AntiFlickerSettingVm = antiFlickerSettingVm.Result;

            vm.AddSettings(vm.SharpnessSettingVm, vm.NoiseReductionSettingVm, vm.AntiFlickerSettingVm);
            // Computes IsShown once after the children are passed to AddSettings, without relying
            // on a collection-change notification.
            vm.UpdateIsShown();

            return vm;
        }

        private void OnSettingsChanged(object? sender, NotifyCollectionChangedEventArgs e) => UpdateIsShown();

        /// <summary>
        /// IsShown is true exactly when Settings holds at least one entry.
        /// </summary>
        private void UpdateIsShown() => IsShown = Settings.Count > 0;

        /// <summary>
        /// Children are restored one after another, each awaited before the next; null children are
        /// skipped, and an exception stops the remaining ones.
        /// </summary>
        protected override async Task RestoreGroupDefaultsAsync()
        {
            if (SharpnessSettingVm != null)
            {
                await SharpnessSettingVm.RestoreDefaultsAsync();
            }

            if (NoiseReductionSettingVm != null)
            {
                await NoiseReductionSettingVm.RestoreDefaultsAsync();
            }

            if (AntiFlickerSettingVm != null)
            {
                await AntiFlickerSettingVm.RestoreDefaultsAsync();
            }
        }
    }
}
