/*
 * Builds the preset view model for devices that have onboard frame slots. TryCreateAsync checks
 * its prerequisites, constructs the view model and awaits InitializeAsync. InitializeAsync caches
 * each slot's stored values, copies their names into Presets and picks the starting slot. The
 * other partials use the cache, the last confirmed index and the shared pan, tilt and zoom view
 * models for dirty checks and for rolling back a selection. The injected transition callback is
 * awaited after each successful selection.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using System.Collections.ObjectModel;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    internal partial class FramePresetsViewModel : SettingItemViewModel
    {
        /// <summary>
        /// Sets the length of _slotValues and of Presets and bounds IsValidIndex, so changing it
        /// changes all three.
        /// </summary>
        private const int MaxNumberOfPresets = 4;
        internal const int MaxNameLength = 32;
        /// <summary>
        /// Used only when the zoom view model reports a step size of zero or less.
        /// </summary>
        private const double FallbackZoomEpsilon = 0.01;
        /// <summary>
        /// SelectPresetAsync awaits this after the device accepts a slot switch.
        /// </summary>
        private readonly Func<Task> _waitForTransitionThenRefresh;
        /// <summary>
        /// The last slot the device accepted. A failed selection write or an out-of-range
        /// SelectedIndex reverts to it.
        /// </summary>
        private int _lastConfirmedIndex;
        /// <summary>
        /// Indexed by slot number. A null entry makes that slot never match, so it reads dirty.
        /// </summary>
        private readonly CameraFramePreset?[] _slotValues = new CameraFramePreset?[MaxNumberOfPresets];

        private static readonly ILogger Log = global::Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<FramePresetsViewModel>();

        public ObservableCollection<FramePresetOptionViewModel> Presets { get; } = new();

        // Private: TryCreateAsync is the only correct construction path and hydrates via
        // InitializeAsync, which an external `new FramePresetsViewModel(...)` would miss.
        private FramePresetsViewModel(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IAudioVideoState audioVideoState,
            ZoomSettingViewModel zoomVm,
            PanSettingViewModel panVm,
            TiltSettingViewModel tiltVm,
            Func<Task> waitForTransitionThenRefresh,
            ILocalizationManager localizationManager)
            : base(model, dispatcher, audioVideoState)
        {
            ZoomVm = zoomVm;
            PanVm = panVm;
            TiltVm = tiltVm;

            _waitForTransitionThenRefresh = waitForTransitionThenRefresh;
            // Pre-populate slots so the combo box opens with stable count + indices.
            for (int i = 0; i < MaxNumberOfPresets; i++)
            {
                // Each option knows only its index here; names arrive later in InitializeAsync.
                Presets.Add(new FramePresetOptionViewModel(i, localizationManager));
            }
        }

        private ZoomSettingViewModel ZoomVm { get; }
        private PanSettingViewModel PanVm { get; }
        private TiltSettingViewModel TiltVm { get; }

        public static async Task<FramePresetsViewModel?> TryCreateAsync(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IAudioVideoState audioVideoState,
            ZoomSettingViewModel zoomVm,
            PanSettingViewModel panVm,
            TiltSettingViewModel tiltVm,
            Func<Task> waitForTransitionThenRefresh,
            ILocalizationManager localizationManager)
        {
            // Presets compare Pan and Tilt with the stored slot; skip when either is absent.
            if (panVm is null || tiltVm is null)
            {
                // A null result means no preset view model, and the group then shows inline frame
                // controls. Zoom is not checked here.
                return null;
            }

            if (!await model.Camera_HasFramePresetsAsync())
            {
                return null;
            }

            FramePresetsViewModel vm = new(
                model: model,
                dispatcher: dispatcher,
                audioVideoState: audioVideoState,
                zoomVm: zoomVm,
                panVm: panVm,
                tiltVm: tiltVm,
                waitForTransitionThenRefresh: waitForTransitionThenRefresh,
                localizationManager: localizationManager);

            // Awaited before returning, so callers never receive a view model that is not yet
            // hydrated.
            await vm.InitializeAsync();
            return vm;
        }

        // Hydrates Presets and SelectedIndex via ApplyFromModel.
        private async Task InitializeAsync()
        {
            for (int i = 0; i < MaxNumberOfPresets; i++)
            {
                // Slots are read one device round trip at a time; a null result leaves that slot
                // empty.
                _slotValues[i] = await Model.Camera_GetFramePresetAsync(i);
            }

            for (int i = 0; i < MaxNumberOfPresets; i++)
            {
                // A slot with no stored name sets Name to null.
                Presets[i].Name = _slotValues[i]?.Name;
            }

            int initialIndex = await Model.Camera_GetSelectedFramePresetIndexAsync();
            if (!IsValidIndex(initialIndex))
            {
                // No valid selection reported: derive the slot from the current pan, tilt and zoom.
                initialIndex = await Model.Camera_GetFramePresetIndexFromPTZAsync();
            }

            // A fallback chain: the device reports -1, the PTZ lookup also returns an out-of-range
            // value such as 4, and slot 0 is used.
            if (!IsValidIndex(initialIndex))
            {
                initialIndex = 0;
            }

            // Set before SelectedIndex so that any later rollback targets the hydrated slot.
            _lastConfirmedIndex = initialIndex;
            // ApplyFromModel makes OnSelectedIndexChanged return early, so hydration sends no
            // selection write to the device.
            ApplyFromModel(() => SelectedIndex = initialIndex);
        }
    }
}
