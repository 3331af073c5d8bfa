/*
 * Groups the camera's zoom, pan and tilt controls with a frame-geometry editor and optional frame
 * presets, and keeps the presets' dirty and transitioning state in step with the device.
 * TryCreateAsync probes the three settings, builds the children, wires change handlers and runs a
 * first preset match. Zoom, pan, tilt and geometry changes feed RefreshPresetMatchAsync, which
 * asks the device whether a preset move is in progress. If one is,
 * WaitForPresetTransitionThenRefreshAsync polls until it stops or times out, then reloads zoom,
 * pan and tilt and refreshes the dirty state. A cancellation source and the _isDisposed flag stop
 * stale or post-dispose work.
 */
namespace Obvoto.Studio.ViewModels.Settings.Camera;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Common.Ui;
using Obvoto.Studio.Models.VideoDevice;

internal partial class FrameSettingGroupViewModel : SettingItemViewModel
{
    // Interval between device-state polls during a transition, and the upper
    // bound on how long the poll may run.
    internal TimeSpan TransitionPollInterval { get; set; } = TimeSpan.FromMilliseconds(100L);

    /// <summary>
    /// With the defaults a wait ends after about 2 s, which is around 20 polls of 100 ms each.
    /// </summary>
    internal TimeSpan TransitionPollTimeout { get; set; } = TimeSpan.FromSeconds(2L);

    /// <summary>
    /// Belongs to the latest poll run; it is cancelled, disposed and replaced whenever a new wait
    /// starts, and cancelled on Dispose.
    /// </summary>
    private CancellationTokenSource? _transitionPollCts;

    private Task? _transitionPollTask;

    /// <summary>
    /// Set first in Dispose and checked after each await, so async work that resumes late does
    /// nothing.
    /// </summary>
    private bool _isDisposed;

    /// <summary>
    /// Holds the persisted expanded or collapsed state that IsExpanded passes straight through to.
    /// </summary>
    private readonly ExpandableSectionState _expansionState;

    public FrameSettingGroupViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        ISettingsService settingsService,
        ILocalizationManager localizationManager,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
        _expansionState = new ExpandableSectionState(settingsService, $"Device.{model.Info?.SettingsKey}", "CameraGroup.Frame", true);
        // IsExpanded has no backing field of its own, so the state's change is raised again from
        // this object for its bindings.
        _expansionState.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(IsExpanded))
            {
                this.OnPropertyChanged(nameof(IsExpanded));
            }
        };
    }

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

    public bool HasPanOrTilt => this.PanSettingVm is not null || this.TiltSettingVm is not null;

    public bool HasFramePresets => this.FramePresetsVm is not null;

    public bool HasInlineFrameControls => !this.HasFramePresets;

    // Taken from the device's maximum capture resolution; falls back to 16:9.
    public double FrameAspectRatio
    {
        get
        {
            double ratio = this.Model.Capabilities.MaxCaptureResolution.AspectRatio.ToDouble();
            // Any ratio of 0 or below falls through to 16/9, about 1.78.
            return ratio > 0.0 ? ratio : 16.0 / 9.0;
        }
    }

    public static async Task<FrameSettingGroupViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState,
        ISettingsService settingsService,
        ILocalizationManager localizationManager)
    {
        var zoomSettingVm = await ZoomSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
        // Zoom is required: without it no group is built, while pan and tilt may each come back
        // null.
        if (zoomSettingVm is null)
        {
            return null;
        }

        var panSettingVm = await PanSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
        var tiltSettingVm = await TiltSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);

        var frameGroupVm = new FrameSettingGroupViewModel(model, dispatcher, settingsService, localizationManager, audioVideoState)
        {
            ZoomSettingVm = zoomSettingVm,
            PanSettingVm = panSettingVm,
            TiltSettingVm = tiltSettingVm,
        };

        // Geometry gets the same zoom, pan and tilt instances the group holds, nulls included.
        frameGroupVm.FrameGeometryVm = new FrameGeometryViewModel(zoomSettingVm, panSettingVm, tiltSettingVm);

        // Presets receive the group's wait method as a callback for starting the poll-then-refresh
        // path; a null result makes HasFramePresets false and turns RefreshPresetMatchAsync into a
        // no-op.
        frameGroupVm.FramePresetsVm = await FramePresetsViewModel.TryCreateAsync(
            model,
            dispatcher,
            audioVideoState,
            zoomSettingVm,
            panSettingVm,
            tiltSettingVm,
            frameGroupVm.WaitForPresetTransitionThenRefreshAsync,
            localizationManager);

        // Handlers are attached only after every child is assigned, because they read
        // FramePresetsVm and FrameGeometryVm.
        zoomSettingVm.PropertyChanged += frameGroupVm.OnZoomPropertyChanged;
        if (frameGroupVm.PanSettingVm is not null)
        {
            frameGroupVm.PanSettingVm.PropertyChanged += frameGroupVm.OnPanTiltPropertyChanged;
        }

        if (frameGroupVm.TiltSettingVm is not null)
        {
            frameGroupVm.TiltSettingVm.PropertyChanged += frameGroupVm.OnPanTiltPropertyChanged;
        }

        frameGroupVm.FrameGeometryVm.PropertyChanged += frameGroupVm.OnFrameGeometryPropertyChanged;

        // Sets pan and tilt enabled state from the starting zoom, since no zoom change has fired
        // yet.
        frameGroupVm.UpdateEnabledStates();

        // First match against the presets; if the device is mid-move this starts a poll and
        // returns without waiting for it.
        await frameGroupVm.RefreshPresetMatchAsync();

        return frameGroupVm;
    }

    /// <summary>
    /// Only SliderValue changes count; the preset refresh is fire-and-forget, so its task is
    /// discarded.
    /// </summary>
    private void OnZoomPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(SliderSettingViewModel.SliderValue))
        {
            _ = this.RefreshPresetMatchAsync();
            this.UpdateEnabledStates();
        }
    }

    private void OnPanTiltPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // nameof yields the bare string "Value", and this one check is applied to events from both
        // pan and tilt.
        if (e.PropertyName is nameof(PanSettingViewModel.Value))
        {
            _ = this.RefreshPresetMatchAsync();
        }
    }

    private void OnFrameGeometryPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Re-check the preset match once the user stops interacting with the frame.
        if (e.PropertyName is nameof(FrameGeometryViewModel.IsInteracting)
            && this.FrameGeometryVm?.IsInteracting == false)
        {
            _ = this.RefreshPresetMatchAsync();
        }
    }

    /// <summary>
    /// Example: with a zoom range of 100 to 500, a value of 100 disables pan and tilt and any
    /// higher value enables them; with no zoom view model both are disabled.
    /// </summary>
    private void UpdateEnabledStates()
    {
        // Pan and tilt are only enabled while zoom is above its minimum.
        bool zoomEngaged = this.ZoomSettingVm is not null && this.ZoomSettingVm.SliderValue != this.ZoomSettingVm.MinValue;

        if (this.PanSettingVm is not null)
        {
            this.PanSettingVm.ApplyContextEnabled(zoomEngaged);
        }

        if (this.TiltSettingVm is not null)
        {
            this.TiltSettingVm.ApplyContextEnabled(zoomEngaged);
        }
    }

    /// <summary>
    /// Queries the device on every call instead of caching the flag; does nothing once disposed or
    /// when no presets exist.
    /// </summary>
    internal async Task RefreshPresetMatchAsync()
    {
        if (this._isDisposed || this.FramePresetsVm is null)
        {
            return;
        }

        // Abstain while the user is dragging the frame.
        if (this.FrameGeometryVm?.IsInteracting == true)
        {
            return;
        }

        bool isTransitioning = await this.Model.Camera_IsFramePresetTransitioningAsync();

        // Dispose may have run while the device query was pending.
        if (this._isDisposed)
        {
            return;
        }

        if (isTransitioning)
        {
            // Wait for the transition to finish instead of classifying mid-move.
            this.FramePresetsVm.IsTransitioning = true;
            // A running poll is left alone, so repeated value changes during one move don't
            // restart its timeout; the started task is not awaited here.
            if (this._transitionPollTask is null || this._transitionPollTask.IsCompleted)
            {
                this.WaitForPresetTransitionThenRefreshAsync();
            }

            return;
        }

        // The device has settled: clear the flag and compare the current values against the
        // presets.
        this.FramePresetsVm.IsTransitioning = false;
        this.FramePresetsVm.RefreshDirtyState();
    }

    /// <summary>
    /// Returns the poll task so the presets' callback can await the whole wait and refresh; after
    /// Dispose it returns a completed task.
    /// </summary>
    internal Task WaitForPresetTransitionThenRefreshAsync()
    {
        if (this._isDisposed)
        {
            return Task.CompletedTask;
        }

        // Cancel any in-flight wait so a fresh transition supersedes a stale one.
        this._transitionPollCts?.Cancel();
        this._transitionPollCts?.Dispose();
        var cts = new CancellationTokenSource();
        // Stored before the run starts, so the run's ReferenceEquals test can tell whether it is
        // still the current one.
        this._transitionPollCts = cts;
        this._transitionPollTask = this.RunTransitionPollThenRefreshAsync(cts);
        return this._transitionPollTask;
    }

    // Polls the transition flag until it lowers (bounded by TransitionPollTimeout),
    // then refreshes the frame values and the preset dirty state.
    private async Task RunTransitionPollThenRefreshAsync(CancellationTokenSource cts)
    {
        // Cancellation is observed only through Task.Delay; the device query itself takes no
        // token.
        CancellationToken token = cts.Token;
        var stopwatch = Stopwatch.StartNew();
        try
        {
            // On timeout the loop simply ends and the refresh below still runs, even if the device
            // still reports a move.
            while (stopwatch.Elapsed < this.TransitionPollTimeout && await this.Model.Camera_IsFramePresetTransitioningAsync())
            {
                await Task.Delay(this.TransitionPollInterval, token);
            }
        }
        catch (OperationCanceledException)
        {
            // Superseded by a fresh transition — its wait lowers the flag.
            if (!this._isDisposed && ReferenceEquals(this._transitionPollCts, cts) && this.FramePresetsVm is not null)
            {
                this.FramePresetsVm.IsTransitioning = false;
            }

            return;
        }

        // A cancel that lands during the device query does not throw, so the token is checked
        // again here.
        if (this._isDisposed || token.IsCancellationRequested)
        {
            return;
        }

        if (this.FramePresetsVm is not null)
        {
            this.FramePresetsVm.IsTransitioning = false;
        }

        // Each reload awaits the device, so disposal and cancellation are checked again before
        // every step; zoom, pan and tilt reload before the dirty state so it compares fresh
        // values.
        if (this.ZoomSettingVm is not null && !this._isDisposed && !token.IsCancellationRequested)
        {
            await this.ZoomSettingVm.RefreshFromDeviceForOwnerAsync();
        }

        if (this.PanSettingVm is not null && !this._isDisposed && !token.IsCancellationRequested)
        {
            await this.PanSettingVm.RefreshFromDeviceForOwnerAsync();
        }

        if (this.TiltSettingVm is not null && !this._isDisposed && !token.IsCancellationRequested)
        {
            await this.TiltSettingVm.RefreshFromDeviceForOwnerAsync();
        }

        if (!this._isDisposed && !token.IsCancellationRequested)
        {
            this.FramePresetsVm?.RefreshDirtyState();
        }
    }

    /// <summary>
    /// Restores zoom, pan and tilt one after another, then derives the pan and tilt enabled state
    /// again from the restored zoom.
    /// </summary>
    internal override async Task RestoreDefaultsAsync()
    {
        if (this.ZoomSettingVm is not null)
        {
            await this.ZoomSettingVm.RestoreDefaultsAsync();
        }

        if (this.PanSettingVm is not null)
        {
            await this.PanSettingVm.RestoreDefaultsAsync();
        }

        if (this.TiltSettingVm is not null)
        {
            await this.TiltSettingVm.RestoreDefaultsAsync();
        }

        this.UpdateEnabledStates();
    }

    public override void Dispose()
    {
        // Set first so async continuations still in flight see it and stop.
        this._isDisposed = true;
        // Handlers are removed before the children are disposed, so no late event reaches this
        // group.
        if (this.ZoomSettingVm is not null)
        {
            this.ZoomSettingVm.PropertyChanged -= this.OnZoomPropertyChanged;
        }

        if (this.PanSettingVm is not null)
        {
            this.PanSettingVm.PropertyChanged -= this.OnPanTiltPropertyChanged;
        }

        if (this.TiltSettingVm is not null)
        {
            this.TiltSettingVm.PropertyChanged -= this.OnPanTiltPropertyChanged;
        }

        if (this.FrameGeometryVm is not null)
        {
            this.FrameGeometryVm.PropertyChanged -= this.OnFrameGeometryPropertyChanged;
        }

        // Cancelling makes a pending Task.Delay throw, and the catch then sees _isDisposed and
        // returns.
        this._transitionPollCts?.Cancel();
        this._transitionPollCts?.Dispose();
        this._transitionPollCts = null;
        this.ZoomSettingVm?.Dispose();
        this.PanSettingVm?.Dispose();
        this.TiltSettingVm?.Dispose();
        this.FramePresetsVm?.Dispose();
        this.FrameGeometryVm?.Dispose();
        base.Dispose();
    }
}
