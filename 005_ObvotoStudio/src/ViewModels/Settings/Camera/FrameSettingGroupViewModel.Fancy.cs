using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Logging;
using System.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Ui;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// Groups zoom, pan, tilt, frame geometry and the optional presets; it polls the camera during
    /// preset moves and disposes the child view models it holds.
    /// </summary>
    internal class FrameSettingGroupViewModel : SettingItemViewModel
    {
        /// <summary>
        /// Interval between successive transition probes in
        /// <see cref="WaitForPresetTransitionThenRefreshAsync"/>.
        /// </summary>
        internal TimeSpan TransitionPollInterval { get; set; } = TimeSpan.FromMilliseconds(100);

        /// <summary>
        /// Maximum time <see cref="WaitForPresetTransitionThenRefreshAsync"/> will keep polling the
        /// transition flag before unconditionally running the post-transition read-back.
        /// </summary>
        internal TimeSpan TransitionPollTimeout { get; set; } = TimeSpan.FromSeconds(2);

        #region Private Properties

        private CancellationTokenSource? _transitionPollCts;
        private Task? _transitionPollTask;
        private bool _isDisposed;

        private readonly ExpandableSectionState _expansionState;

        #endregion

        #region Constructors

        /// <summary>
        /// Construct the FrameSettingGroupViewModel.
        /// </summary>
        /// <param name="model">Model</param>
        /// <param name="dispatcher">For dispatching on UI thread</param>
        /// <param name="settingsService">Settings service</param>
        /// <param name="localizationManager">Localization manager</param>
        /// <param name="audioVideoState">AudioVideoState</param>
        public FrameSettingGroupViewModel(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            ISettingsService settingsService,
            ILocalizationManager localizationManager,
            IAudioVideoState? audioVideoState = null)
            : base(model, dispatcher, audioVideoState)
        {
            // The expanded state is kept per device under the device's Id and starts expanded.
            _expansionState = new(settingsService, $"Device.{model.Info?.Id}", "CameraGroup.Frame", defaultValue: true);
            _expansionState.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(ExpandableSectionState.IsExpanded))
                {
                    // IsExpanded only forwards to the stored state, so its change has to be passed
                    // on to the binding.
                    OnPropertyChanged(nameof(IsExpanded));
                }
            };
        }

        #endregion

        #region Bindable Properties

        public bool IsExpanded
        {
            get => _expansionState.IsExpanded;
            set => _expansionState.IsExpanded = value;
        }

        public ZoomSettingViewModel? ZoomSettingVm { get; private set; }

        public PanSettingViewModel? PanSettingVm { get; private set; }

        public TiltSettingViewModel? TiltSettingVm { get; private set; }

        public FramePresetsViewModel? FramePresetsVm { get; private set; }

        public FrameGeometryViewModel? FrameGeometryVm { get; private set; }

        public bool HasPanOrTilt => PanSettingVm != null || TiltSettingVm != null;

        /// <summary>
        /// True when the device exposes onboard frame preset slots, mirrored by
        /// <see cref="FramePresetsVm"/>. Mutually exclusive with <see cref="HasInlineFrameControls"/>.
        /// </summary>
        public bool HasFramePresets => FramePresetsVm != null;

        /// <summary>True for devices without frame preset slots, which show the inline frame
        /// controls instead.</summary>
        public bool HasInlineFrameControls => !HasFramePresets;

        /// <summary>
        /// Aspect ratio of the device's maximum capture resolution; 16:9 when it is unknown.
        /// </summary>
        public double FrameAspectRatio
        {
            get
            {
                double ratio = Model.Capabilities.MaxCaptureResolution.AspectRatio.ToDouble();
                // A ratio of zero or less falls back to 16:9, so views never divide by zero or
                // size the frame negatively.
                return ratio > 0 ? ratio : 16.0 / 9.0;
            }
        }

        #endregion

        #region Factory

        public static async Task<FrameSettingGroupViewModel?> TryCreateAsync(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IAudioVideoState audioVideoState,
            ISettingsService settingsService,
            ILocalizationManager localizationManager)
        {
            // Hardware zoom is a hard prerequisite for the Frame group.
            ZoomSettingViewModel? zoomSettingVm = await ZoomSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
            // Without zoom there is no group; pan and tilt alone are not enough.
            if (zoomSettingVm is null)
            {
                return null;
            }

            PanSettingViewModel? panSettingVm = await PanSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
            TiltSettingViewModel? tiltSettingVm = await TiltSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);

            // The child view models are set in the initializer before any handlers are attached,
            // so every later step sees them.
            FrameSettingGroupViewModel groupVm = new(model, dispatcher, settingsService, localizationManager, audioVideoState)
            {
                ZoomSettingVm = zoomSettingVm,
                PanSettingVm = panSettingVm,
                TiltSettingVm = tiltSettingVm,
            };

            // Geometry VM wraps the already-constructed child VMs (composition).
            groupVm.FrameGeometryVm = new FrameGeometryViewModel(zoomSettingVm, panSettingVm, tiltSettingVm);

            // Hydrate the preset combo. Devices without preset support yield null.
            FramePresetsViewModel? presetsVm = await FramePresetsViewModel.TryCreateAsync(
                model: model,
                dispatcher: dispatcher,
                audioVideoState: audioVideoState,
                zoomVm: zoomSettingVm,
                panVm: panSettingVm,
                tiltVm: tiltSettingVm,
                waitForTransitionThenRefresh: groupVm.WaitForPresetTransitionThenRefreshAsync,
                localizationManager: localizationManager);
            // This is null when the device has no presets, and HasFramePresets and
            // HasInlineFrameControls follow from it.
            groupVm.FramePresetsVm = presetsVm;

            // Use the named PropertyChangedEventHandlers rather than lambda captures so Dispose
            // can -= them.
            zoomSettingVm.PropertyChanged += groupVm.OnZoomPropertyChanged;
            // Pan and tilt are optional, so their handlers are attached only when they exist, and
            // Dispose detaches them under the same checks.
            if (groupVm.PanSettingVm != null)
            {
                groupVm.PanSettingVm.PropertyChanged += groupVm.OnPanTiltPropertyChanged;
            }
            if (groupVm.TiltSettingVm != null)
            {
                groupVm.TiltSettingVm.PropertyChanged += groupVm.OnPanTiltPropertyChanged;
            }

            // Recompute dirty when a geometry drag ends.
            groupVm.FrameGeometryVm.PropertyChanged += groupVm.OnFrameGeometryPropertyChanged;

            // Compute the initial enabled state.
            groupVm.UpdateEnabledStates();

            // Initial dirty calc so a saved slot reads "saved" without requiring a tweak-then-revert.
            await groupVm.RefreshPresetMatchAsync();

            // The group is returned after the initial match check has completed.
            return groupVm;
        }
        #endregion

        #region Child VM Changed Event Handlers

        private void OnZoomPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Zoom at its minimum disables pan and tilt, so each slider move also updates the
            // enabled states.
            if (e.PropertyName == nameof(ZoomSettingVm.SliderValue))
            {
                _ = RefreshPresetMatchAsync();
                UpdateEnabledStates();
            }
        }

        private void OnPanTiltPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Both pan and tilt changes are told apart by the name Value, which the pan type's
            // member supplies for both.
            if (e.PropertyName == nameof(PanSettingViewModel.Value))
            {
                _ = RefreshPresetMatchAsync();
            }
        }

        // Recompute dirty when a geometry drag ends; changes during the drag are skipped.
        private void OnFrameGeometryPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only the switch of IsInteracting to false, the end of a drag, starts a refresh.
            if (e.PropertyName == nameof(FrameGeometryViewModel.IsInteracting) &&
                FrameGeometryVm?.IsInteracting == false)
            {
                _ = RefreshPresetMatchAsync();
            }
        }

        private void UpdateEnabledStates()
        {
            // Pan and tilt stay enabled only while zoom is above its minimum.
            bool zoomAboveMin = ZoomSettingVm != null && ZoomSettingVm.SliderValue != ZoomSettingVm.MinValue;
            PanSettingVm?.ApplyContextEnabled(zoomAboveMin);
            TiltSettingVm?.ApplyContextEnabled(zoomAboveMin);
        }
        #endregion

        #region Preset Match Refresh

        internal async Task RefreshPresetMatchAsync()
        {
            // This is also called without awaiting from property handlers, so it has to stop
            // quietly when the group is torn down or has no presets.
            if (_isDisposed || FramePresetsVm is null)
            {
                return;
            }

            // Skip while a geometry drag is in progress; the drag end triggers a refresh.
            if (FrameGeometryVm?.IsInteracting == true)
            {
                return;
            }

            // The camera is asked whether it is moving before dirty is judged, since values read
            // mid-move would report a false difference.
            bool transitioning = await Model.Camera_IsFramePresetTransitioningAsync();

            // Re-check after the round trip: Dispose() can land while we were awaiting.
            if (_isDisposed)
            {
                return;
            }

            if (transitioning)
            {
                FramePresetsVm.IsTransitioning = true;

                // Only kick a fresh driver if none is in flight.
                if (_transitionPollTask is null || _transitionPollTask.IsCompleted)
                {
                    _ = WaitForPresetTransitionThenRefreshAsync();
                }
            }
            else
            {
                FramePresetsVm.IsTransitioning = false;
                FramePresetsVm.RefreshDirtyState();
            }
        }

        /// <summary>
        /// Poll <c>Camera_IsFramePresetTransitioningAsync</c> on a timer until it returns
        /// false (or timeout / cancellation / disposal), then read back Zoom, Pan, and Tilt,
        /// clear IsTransitioning, and recalculate the dirty state. Each call cancels the
        /// previous poll.
        /// </summary>
        internal Task WaitForPresetTransitionThenRefreshAsync()
        {
            if (_isDisposed)
            {
                return Task.CompletedTask;
            }

            // The previous poll is cancelled before a new one starts, so only one poll reads back
            // at a time.
            _transitionPollCts?.Cancel();
            _transitionPollCts?.Dispose();

            CancellationTokenSource cts = new();
            _transitionPollCts = cts;

            // The task is kept so that RefreshPresetMatchAsync can tell whether a poll is still
            // running.
            _transitionPollTask = RunTransitionPollThenRefreshAsync(cts);
            return _transitionPollTask;
        }

        private async Task RunTransitionPollThenRefreshAsync(CancellationTokenSource cts)
        {
            CancellationToken token = cts.Token;

            Stopwatch stopwatch = Stopwatch.StartNew();

            try
            {
                // With the defaults the camera is polled every 100 ms for up to about 2 s, roughly
                // 20 probes; after the timeout the read-back runs anyway.
                while (stopwatch.Elapsed < TransitionPollTimeout && await Model.Camera_IsFramePresetTransitioningAsync())
                {
                    await Task.Delay(TransitionPollInterval, token);
                }
            }
            catch (OperationCanceledException)
            {
                // Canceled. Only clear IsTransitioning when this poll is still the current one.
                if (!_isDisposed &&
                    ReferenceEquals(_transitionPollCts, cts) &&
                    FramePresetsVm is not null)
                {
                    FramePresetsVm.IsTransitioning = false;
                }

                return;
            }

            // Bail before the post-transition read-backs.
            if (_isDisposed || token.IsCancellationRequested)
            {
                return;
            }

            if (FramePresetsVm is not null)
            {
                // The flag clears before the read-back so the refreshed values are judged against
                // the slot rather than hidden.
                FramePresetsVm.IsTransitioning = false;
            }

            // Cancellation or disposal is checked again before each awaited read-back, because
            // either can happen between them.
            if (ZoomSettingVm is not null && !_isDisposed && !token.IsCancellationRequested)
            {
                await ZoomSettingVm.RefreshFromDeviceForOwnerAsync();
            }

            if (PanSettingVm is not null && !_isDisposed && !token.IsCancellationRequested)
            {
                await PanSettingVm.RefreshFromDeviceForOwnerAsync();
            }

            if (TiltSettingVm is not null && !_isDisposed && !token.IsCancellationRequested)
            {
                await TiltSettingVm.RefreshFromDeviceForOwnerAsync();
            }

            if (!_isDisposed && !token.IsCancellationRequested)
            {
                // Dirty is computed last, once zoom, pan and tilt hold the values the camera has
                // settled on.
                FramePresetsVm?.RefreshDirtyState();
            }
        }
        #endregion

        #region Reset / RestoreDefaults

        /// <summary>
        /// Restore every child VM to its defaults.
        /// </summary>
        internal override async Task RestoreDefaultsAsync()
        {
            if (ZoomSettingVm != null)
            {
                await ZoomSettingVm.RestoreDefaultsAsync();
            }

            if (PanSettingVm != null)
            {
                await PanSettingVm.RestoreDefaultsAsync();
            }

            if (TiltSettingVm != null)
            {
                await TiltSettingVm.RestoreDefaultsAsync();
            }

            // Restoring zoom can change whether it is at its minimum, so pan and tilt enablement
            // is computed again.
            UpdateEnabledStates();
        }
        #endregion

        #region Disposal

        public override void Dispose()
        {
            // The flag is set first so that polls and refreshes already running stop at their next
            // check.
            _isDisposed = true;

            // Detach child-VM event subscriptions symmetric with the subscriptions in
            // TryCreateAsync.
            if (ZoomSettingVm != null)
            {
                ZoomSettingVm.PropertyChanged -= OnZoomPropertyChanged;
            }
            if (PanSettingVm != null)
            {
                PanSettingVm.PropertyChanged -= OnPanTiltPropertyChanged;
            }
            if (TiltSettingVm != null)
            {
                TiltSettingVm.PropertyChanged -= OnPanTiltPropertyChanged;
            }
            if (FrameGeometryVm != null)
            {
                FrameGeometryVm.PropertyChanged -= OnFrameGeometryPropertyChanged;
            }

            // Cancelling the poll wakes its delay, and the disposed flag keeps it from changing
            // the child view models being disposed below.
            _transitionPollCts?.Cancel();
            _transitionPollCts?.Dispose();
            _transitionPollCts = null;

            // Child VMs were constructed directly (composition), so the group owns their teardown.
            ZoomSettingVm?.Dispose();
            PanSettingVm?.Dispose();
            TiltSettingVm?.Dispose();

            FramePresetsVm?.Dispose();

            FrameGeometryVm?.Dispose();

            base.Dispose();
        }

        #endregion
    }
}
