/*
 * Builds the camera focus group from up to five child view models, of which only manual focus is
 * required: without it creation returns null and nothing else is created. After construction it
 * links auto focus to the lock, registers the children, hides the lock's own row and subscribes to
 * auto focus, lock and manual focus. Auto focus IsOn and lock IsAutoLockOn changes are passed to
 * the base's OnGatingSourceChanged. Slider changes start a device read that selects the matching
 * preset chip, and a generation counter drops reads that finish out of order. Dispose removes the
 * three handlers before base disposal.
 */
using Obvoto.BaseClasses.Core.Globalization;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Settings.Video;

using System.ComponentModel;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// Groups Auto Focus, Auto Focus Lock, Manual Focus, Focus Metering and Presets into one visible setting.
    /// When Auto Focus is on, Manual Focus and Presets hide and Metering shows unless Auto Lock is on.
    /// </summary>
    internal class FocusSettingGroupViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        ISettingsService settingsService,
        ILocalizationManager localizationManager,
        IAudioVideoState? audioVideoState = null) :
        CameraSettingGroupViewModel(model, dispatcher, "Focus", settingsService, audioVideoState)
    {
        #region Properties

        /// <summary>
        /// Each child is null when its own TryCreateAsync returned null, so every member below
        /// checks for null before use; after creation ManualFocusSettingVm is the only one known to
        /// be set.
        /// </summary>
        public AutoFocusSettingViewModel? AutoFocusSettingVm { get; private set; }
        public AutoFocusLockSettingViewModel? AutoFocusLockSettingVm { get; private set; }
        public ManualFocusSettingViewModel? ManualFocusSettingVm { get; private set; }
        public FocusMeteringSettingViewModel? FocusMeteringSettingVm { get; private set; }
        public FocusPresetsViewModel? FocusPresetsVm { get; private set; }

        /// <summary>Bumped by status reads and edits so a slower read can't overwrite a newer one.</summary>
        private int _presetMatchGeneration;

        #endregion

        #region Creation

        /// <summary>
        /// Manual focus is created first so that a device without it returns null before the other
        /// four children are built; the remaining children are optional and are stored even when
        /// null.
        /// </summary>
        public static async Task<FocusSettingGroupViewModel?> TryCreateAsync(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState,
            ISettingsService settingsService,
            ILocalizationManager localizationManager,
            IRegionalSettingsProvider regionalSettings)
        {
            ManualFocusSettingViewModel? manualFocusSettingVm = await ManualFocusSettingViewModel.TryCreateAsync(
                model, dispatcher, yearlyStatistics, audioVideoState, regionalSettings);

            if (manualFocusSettingVm == null)
            {
                return null;
            }

            AutoFocusLockSettingViewModel? autoFocusLockSettingVm = await AutoFocusLockSettingViewModel.TryCreateAsync(
                model, dispatcher, yearlyStatistics, audioVideoState);

            AutoFocusSettingViewModel? autoFocusSettingVm = await AutoFocusSettingViewModel.TryCreateAsync(
                model, dispatcher, yearlyStatistics, audioVideoState);

            FocusMeteringSettingViewModel? focusMeteringSettingVm = await FocusMeteringSettingViewModel.TryCreateAsync(
                model, dispatcher, yearlyStatistics, audioVideoState, localizationManager);

            FocusPresetsViewModel? presetsVm = await FocusPresetsViewModel.TryCreateAsync(
                model, dispatcher, yearlyStatistics, audioVideoState);

            // The object initializer can set the private setters because it runs inside the class.
            FocusSettingGroupViewModel group = new(model, dispatcher, settingsService, localizationManager, audioVideoState)
            {
                AutoFocusSettingVm = autoFocusSettingVm,
                AutoFocusLockSettingVm = autoFocusLockSettingVm,
                ManualFocusSettingVm = manualFocusSettingVm,
                FocusMeteringSettingVm = focusMeteringSettingVm,
                FocusPresetsVm = presetsVm
            };

            if (group.AutoFocusSettingVm != null)
            {
                // The lock is handed to auto focus only when auto focus exists; if the lock is
                // null, null is assigned.
                group.AutoFocusSettingVm.AutoLockSettingVm = group.AutoFocusLockSettingVm;
            }

            group.AddSettings(
                group.AutoFocusSettingVm,
                group.AutoFocusLockSettingVm,
                group.FocusMeteringSettingVm,
                group.FocusPresetsVm,
                group.ManualFocusSettingVm);

            // Keep the lock's own row hidden.
            if (group.AutoFocusLockSettingVm != null)
            {
                // UpdateEnabledStates only calls ApplyContextEnabled on the lock and never sets
                // its IsShown. The group exposes the lock instead through HasLock, IsLockEnabled
                // and IsLocked.
                group.AutoFocusLockSettingVm.IsShown = false;
            }

            // Watch the two sources of truth: auto focus and auto lock.
            group.SubscribeToAutoFocusEnabledSources();

            // When the user adjusts focus, snap the selector to a matching preset.
            if (group.ManualFocusSettingVm != null)
            {
                group.ManualFocusSettingVm.PropertyChanged += group.OnManualFocusPropertyChanged;

                // After a focus write lands, re-read the device and apply the matching preset chip.
                if (group.FocusPresetsVm != null)
                {
                    // The preset child then awaits the same pending-write task that
                    // UpdateSelectedIndexFromFocusAsync awaits. It is wired only when both manual
                    // focus and presets exist.
                    group.FocusPresetsVm.WhenFocusWrittenAsync = group.ManualFocusSettingVm.WhenValueWrittenAsync;
                }
            }

            // Visibility is set before the first preset read. Awaiting the read means the returned
            // group already carries the device's preset match, when the device reports one.
            group.UpdateEnabledStates();
            await group.UpdateSelectedIndexFromFocusAsync();

            return group;
        }

        #endregion

        #region Auto Focus + Lock integration

        public bool HasLock => AutoFocusLockSettingVm != null;
        /// <summary>
        /// This is false when there is no lock child.
        /// </summary>
        public bool IsLockEnabled => AutoFocusLockSettingVm?.IsEnabled ?? false;

        /// <summary>
        /// Without a lock, the getter returns false and the setter does nothing. The IsLocked
        /// change notification comes from the lock's PropertyChanged in
        /// OnAutoFocusLockPropertyChanged, not from this setter.
        /// </summary>
        public bool IsLocked
        {
            get => AutoFocusLockSettingVm?.IsAutoLockOn ?? false;
            set
            {
                if (AutoFocusLockSettingVm != null)
                {
                    AutoFocusLockSettingVm.IsAutoLockOn = value;
                }
            }
        }

        /// <summary>Whether the device supports a one-time focus trigger.</summary>
        public bool HasRefocus => AutoFocusSettingVm?.SupportsOneTimeAutoFocus ?? false;
        /// <summary>
        /// This is null when there is no auto focus child, so a bound control has no command.
        /// </summary>
        public System.Windows.Input.ICommand? RefocusCommand => AutoFocusSettingVm?.TriggerOneTimeAutoFocusCommand;

        private void SubscribeToAutoFocusEnabledSources()
        {
            if (AutoFocusSettingVm != null)
            {
                AutoFocusSettingVm.PropertyChanged += OnAutoFocusPropertyChanged;
            }

            if (AutoFocusLockSettingVm != null)
            {
                AutoFocusLockSettingVm.PropertyChanged += OnAutoFocusLockPropertyChanged;
            }
        }

        /// <summary>
        /// Only IsOn matters here; other auto focus property changes are ignored.
        /// </summary>
        private void OnAutoFocusPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AutoFocusSettingViewModel.IsOn))
            {
                OnGatingSourceChanged();
            }
        }

        /// <summary>
        /// IsAutoLockOn raises the group's IsLocked and re-gates visibility. IsEnabled only raises
        /// IsLockEnabled, because enabling the lock does not change which rows show.
        /// </summary>
        private void OnAutoFocusLockPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(AutoFocusLockSettingViewModel.IsAutoLockOn):
                    OnPropertyChanged(nameof(IsLocked));
                    OnGatingSourceChanged();
                    break;
                case nameof(AutoFocusLockSettingViewModel.IsEnabled):
                    OnPropertyChanged(nameof(IsLockEnabled));
                    break;
            }
        }

        private void OnManualFocusPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SliderSettingViewModel.SliderValue))
            {
                // The task is discarded, so several reads can overlap during a drag; the
                // generation check inside decides which one may apply its result.
                _ = UpdateSelectedIndexFromFocusAsync();
            }
        }

        /// <summary>Reads current focus and picks a matching preset chip (clears if none).</summary>
        private async Task UpdateSelectedIndexFromFocusAsync()
        {
            // Without presets there is nothing to select, and the counter is not bumped.
            if (FocusPresetsVm == null)
            {
                return;
            }

            // This read can run as the user drags the slider. Bump a counter so a slow read
            // finishing late can't overwrite a newer one and flip the chip back.
            int generation = ++_presetMatchGeneration;

            // Let an in-flight slider write land before we read back, or we'd flip to the wrong chip.
            if (ManualFocusSettingVm != null)
            {
                await ManualFocusSettingVm.WhenValueWrittenAsync();
            }

            // The read runs after any pending write, so it reflects the slider value just written.
            CAMERA_FOCUS_PRESET? match = await Model.Camera_GetFocusPresetIndexFromDeviceAsync();

            // For example, a drag starts read A at generation 1 and then read B at generation 2.
            // If A finishes after B starts, 1 != 2 and A returns, so only B applies. A null match
            // also returns, without calling ApplyDeviceMatch.
            if (match is not { } preset || generation != _presetMatchGeneration)
            {
                return;
            }

            FocusPresetsVm.ApplyDeviceMatch(preset);
        }

        #endregion

        #region Enabled State & Defaults

        /// <summary>
        /// A null auto focus or lock counts as off. With auto off, manual and presets show and
        /// metering hides whatever the lock is. With auto on and lock off, only metering shows.
        /// With auto on and lock on, all three hide.
        /// </summary>
        protected override void UpdateEnabledStates()
        {
            bool autoFocusOn = AutoFocusSettingVm?.IsOn == true;
            bool autoLockOn = AutoFocusLockSettingVm?.IsAutoLockOn == true;

            if (ManualFocusSettingVm is { } manualFocus)
            {
                manualFocus.IsShown = !autoFocusOn;
            }

            if (AutoFocusLockSettingVm is { } autoFocusLock)
            {
                // The lock receives the auto focus state as its context for being enabled.
                autoFocusLock.ApplyContextEnabled(autoFocusOn);
            }

            if (FocusMeteringSettingVm is { } metering)
            {
                // Metering belongs to the auto-focus path; only show it beside that combo.
                metering.IsShown = autoFocusOn && !autoLockOn;
            }

            if (FocusPresetsVm is { } presets)
            {
                presets.IsShown = !autoFocusOn;
            }
        }

        protected override Task RestoreGroupDefaultsAsync()
        {
            // The base helper gets both gating children plus a callback that restores the children
            // those two gate.
            return RestoreAutoGatedDefaultsAsync(AutoFocusSettingVm, AutoFocusLockSettingVm, RestoreGatedDefaultsAsync);
        }

        /// <summary>
        /// When auto is on, only metering is restored; otherwise only manual focus is. Presets are
        /// not restored here.
        /// </summary>
        private async Task RestoreGatedDefaultsAsync(bool autoOn)
        {
            if (autoOn)
            {
                if (FocusMeteringSettingVm != null)
                {
                    await FocusMeteringSettingVm.RestoreDefaultsAsync();
                }
            }
            else if (ManualFocusSettingVm != null)
            {
                await ManualFocusSettingVm.RestoreDefaultsAsync();
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Removes the three handlers added during creation so the children stop calling into this
        /// group; base.Dispose runs last.
        /// </summary>
        public override void Dispose()
        {
            if (AutoFocusSettingVm != null)
            {
                AutoFocusSettingVm.PropertyChanged -= OnAutoFocusPropertyChanged;
            }

            if (AutoFocusLockSettingVm != null)
            {
                AutoFocusLockSettingVm.PropertyChanged -= OnAutoFocusLockPropertyChanged;
            }

            if (ManualFocusSettingVm != null)
            {
                ManualFocusSettingVm.PropertyChanged -= OnManualFocusPropertyChanged;
            }

            base.Dispose();
        }

        #endregion
    }
}
