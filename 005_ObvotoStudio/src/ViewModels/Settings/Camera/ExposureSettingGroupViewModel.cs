/*
 * Groups six exposure tiles and shows or hides them according to whether auto exposure and the
 * auto exposure lock are on. TryCreateAsync builds all tiles concurrently, returns null when none
 * of them is created, links the lock tile to the auto exposure tile and registers the tiles with
 * the base group. Property-change handlers on the auto exposure and lock tiles forward changes to
 * the base gating logic and raise the group-level lock properties. UpdateEnabledStates sets
 * visibility, and restoring defaults resets only the tiles of the current mode. Dispose removes
 * the handlers added during creation.
 */
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// Exposure settings group. With auto exposure on, metering and
    /// compensation are shown while the lock is off; with auto exposure off,
    /// shutter speed and ISO are shown.
    /// </summary>
    internal class ExposureSettingGroupViewModel : CameraSettingGroupViewModel
    {
        public ExposureSettingGroupViewModel(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            ISettingsService settingsService,
            ILocalizationManager localizationManager,
            IAudioVideoState? audioVideoState = null)
            : base(model, dispatcher, "Exposure", settingsService, audioVideoState)
        {
        }

        /// <summary>
        /// Each tile may be null when its factory returns none, so every use below checks for null
        /// first.
        /// </summary>
        public AutoExposureSettingViewModel? AutoExposureVm { get; private set; }
        public AutoExposureLockSettingViewModel? AutoExposureLockVm { get; private set; }
        public ExposureMeteringSettingViewModel? ExposureMeteringVm { get; private set; }
        public ExposureCompensationSettingViewModel? EvCompensationVm { get; private set; }
        public ShutterSpeedSettingViewModel? ShutterSpeedVm { get; private set; }
        public ISOSettingViewModel? ISOVm { get; private set; }

        public static async Task<ExposureSettingGroupViewModel?> TryCreateAsync(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState,
            ISettingsService settingsService,
            ILocalizationManager localizationManager)
        {
            // All six factories start before any is awaited, so they run concurrently.
            var autoExposureVm = AutoExposureSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
            var autoExposureLockVm = AutoExposureLockSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
            var exposureMeteringVm = ExposureMeteringSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState, localizationManager);
            var evCompensationVm = ExposureCompensationSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
            var shutterSpeedVm = ShutterSpeedSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
            var isoVm = ISOSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
            // Awaiting the tasks again after WhenAll only reads their finished results.
            await Task.WhenAll(autoExposureVm, autoExposureLockVm, exposureMeteringVm, evCompensationVm, shutterSpeedVm, isoVm);

            var autoExposure = await autoExposureVm;
            var autoExposureLock = await autoExposureLockVm;
            var exposureMetering = await exposureMeteringVm;
            var evCompensation = await evCompensationVm;
            var shutterSpeed = await shutterSpeedVm;
            var iso = await isoVm;

            // A group is built only when at least one tile exists.
            if (autoExposure == null && autoExposureLock == null && exposureMetering == null && evCompensation == null && shutterSpeed == null && iso == null)
                return null;

            var group = new ExposureSettingGroupViewModel(model, dispatcher, settingsService, localizationManager, audioVideoState)
            {
                AutoExposureVm = autoExposure,
                AutoExposureLockVm = autoExposureLock,
                ExposureMeteringVm = exposureMetering,
                EvCompensationVm = evCompensation,
                ShutterSpeedVm = shutterSpeed,
                ISOVm = iso
            };

            // The auto exposure tile is given its lock tile, which may be null.
            if (group.AutoExposureVm != null)
                group.AutoExposureVm.AutoLockSettingVm = group.AutoExposureLockVm;

            // Null tiles are passed to AddSettings as they are.
            group.AddSettings(
                group.AutoExposureVm,
                group.AutoExposureLockVm,
                group.ExposureMeteringVm,
                group.EvCompensationVm,
                group.ShutterSpeedVm,
                group.ISOVm);

            // The lock tile starts hidden.
            if (group.AutoExposureLockVm != null)
                group.AutoExposureLockVm.IsShown = false;

            // The handlers are attached before the first UpdateEnabledStates call, which sets the
            // initial visibility.
            group.SubscribeToAutoExposureEnabledSources();
            group.UpdateEnabledStates();
            return group;
        }

        /// <summary>
        /// HasLock and IsLockEnabled are false when there is no lock tile.
        /// </summary>
        public bool HasLock => AutoExposureLockVm != null;
        public bool IsLockEnabled => AutoExposureLockVm?.IsEnabled ?? false;

        /// <summary>
        /// Two-way lock state for group-level bindings. Delegates to the
        /// nested lock setting.
        /// </summary>
        public bool IsLocked
        {
            // With no lock tile, this reads as false and writes are ignored.
            get => AutoExposureLockVm?.IsAutoLockOn ?? false;
            set
            {
                if (AutoExposureLockVm != null)
                    AutoExposureLockVm.IsAutoLockOn = value;
            }
        }

        private void SubscribeToAutoExposureEnabledSources()
        {
            if (AutoExposureVm != null)
            {
                AutoExposureVm.PropertyChanged += OnAutoExposurePropertyChanged;
            }

            if (AutoExposureLockVm != null)
            {
                AutoExposureLockVm.PropertyChanged += OnAutoExposureLockPropertyChanged;
            }
        }

        private void OnAutoExposurePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only changes to IsOn are forwarded. Other properties of the auto exposure tile do
            // not change the gating.
            if (e.PropertyName == nameof(AutoExposureSettingViewModel.IsOn))
            {
                OnGatingSourceChanged();
            }
        }

        private void OnAutoExposureLockPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A lock change affects both the bound IsLocked value and the tile visibility.
                case nameof(AutoExposureLockSettingViewModel.IsAutoLockOn):
                    OnPropertyChanged(nameof(IsLocked));
                    OnGatingSourceChanged();
                    break;
                // This only raises the group's IsLockEnabled notification and does not re-run the
                // gating.
                case nameof(AutoExposureLockSettingViewModel.IsEnabled):
                    OnPropertyChanged(nameof(IsLockEnabled));
                    break;
            }
        }

        protected override void UpdateEnabledStates()
        {
            // A missing auto exposure tile counts as off, so shutter speed and ISO are then shown.
            bool autoExposureOn = AutoExposureVm?.IsOn ?? false;
            bool autoLockOn = AutoExposureLockVm?.IsAutoLockOn ?? false;

            // The lock tile is enabled according to the auto exposure mode, and its IsShown value
            // is not changed here.
            AutoExposureLockVm?.ApplyContextEnabled(autoExposureOn);

            // Gate tile visibility by exposure mode.
            if (ShutterSpeedVm != null)
                ShutterSpeedVm.IsShown = !autoExposureOn;
            if (ISOVm != null)
                ISOVm.IsShown = !autoExposureOn;
            // Metering and compensation need auto exposure on and the lock off. For example, with
            // auto on and lock on, all four of these tiles are hidden. With auto off, shutter
            // speed and ISO are shown whatever the lock state is.
            if (ExposureMeteringVm != null)
                ExposureMeteringVm.IsShown = autoExposureOn && !autoLockOn;
            if (EvCompensationVm != null)
                EvCompensationVm.IsShown = autoExposureOn && !autoLockOn;
        }

        protected override Task RestoreGroupDefaultsAsync()
        {
            // The callback below receives the auto exposure state and resets only the tiles for
            // that mode.
            return RestoreAutoGatedDefaultsAsync(AutoExposureVm, AutoExposureLockVm, RestoreGatedDefaultsAsync);
        }

        // Restores only the tiles that belong to the current exposure mode.
        private async Task RestoreGatedDefaultsAsync(bool autoOn)
        {
            // The tiles are reset one after another in the order shown. Tiles that are null are
            // skipped.
            if (autoOn)
            {
                if (ExposureMeteringVm != null)
                    await ExposureMeteringVm.RestoreDefaultsAsync();
                if (EvCompensationVm != null)
                    await EvCompensationVm.RestoreDefaultsAsync();
            }
            else
            {
                if (ShutterSpeedVm != null)
                    await ShutterSpeedVm.RestoreDefaultsAsync();
                if (ISOVm != null)
                    await ISOVm.RestoreDefaultsAsync();
            }
        }

        /// <summary>
        /// The handlers are removed from the same tiles they were attached to during creation,
        /// before the base group is disposed.
        /// </summary>
        public override void Dispose()
        {
            if (AutoExposureVm != null)
            {
                AutoExposureVm.PropertyChanged -= OnAutoExposurePropertyChanged;
            }

            if (AutoExposureLockVm != null)
            {
                AutoExposureLockVm.PropertyChanged -= OnAutoExposureLockPropertyChanged;
            }

            base.Dispose();
        }
    }
}
