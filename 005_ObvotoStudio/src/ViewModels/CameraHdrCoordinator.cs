/*
 * Keeps a camera's dynamic range UVC property in step with the option the user picks, and adjusts
 * the capture format and framerate limit to match. Selections arrive through RequestOptionAsync,
 * RestoreDefaultAsync and UndoAsync, and the device is written through WriteAsync. Device readings
 * flow back through ApplyDeviceProperty, fed by the serialized RefreshLoopAsync, the one-second
 * retry timer and explicit reads. Shared state is RequestedOptionIndex, the High write state and a
 * generation counter that lets async continuations notice a newer selection. Model and state
 * events are marshalled onto the dispatcher. EnsureInitializedAsync must load DeviceProperty
 * first, because RequestOptionAsync ignores requests while it is null.
 */
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;
using System.ComponentModel;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Controls how editing a camera's dynamic range setting works: the device setting is
/// written asynchronously - a High write waits until the option is enabled on the camera
/// and is retried on a timer until the camera reports High or the retries run out.
/// Choosing High also moves a capture format that does not support it to one that does
/// and limits the framerate; the resulting note can undo that change. The adopted device
/// values propagate into the framerate limit of the audio/video info.
/// </summary>
internal sealed partial class CameraHdrCoordinator : ICameraHdrCoordinator, IDisposable
{
    /// <summary>
    /// The one UVC property every read and write here targets; OnCameraPropertyChanged ignores
    /// notifications for any other property.
    /// </summary>
    private const CAMERA_UVC_PROPERTY_ID Property = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_VIRT_DYNAMIC_RANGE;

    /// <summary>
    /// Counted once per timer tick, and reset to zero each time the timer is started again, so at
    /// one tick per second the coordinator gives up about five seconds after the latest start.
    /// </summary>
    internal const int MaxHighWriteRetries = 5;
    internal static readonly TimeSpan HighWriteRetryInterval = TimeSpan.FromSeconds(1);

    private static readonly ILogger Log = LoggerFactoryExtensions.CreateLogger<CameraHdrCoordinator>(Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory);

    private readonly IVideoDeviceModel _model;
    private readonly IAudioVideoInfoModel _info;
    private readonly IRecordingsModel _recordings;
    private readonly ICameraFormatState _state;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly TimeProvider _timeProvider;

    /// <summary>
    /// None means no High write is pending; Waiting means High is requested but not yet written
    /// successfully; Written means the write was accepted and the timer is waiting for a read-back
    /// that shows High.
    /// </summary>
    private enum HighWriteState
    {
        None,
        Waiting,
        Written,
    }

    private HighWriteState _highWriteState;
    private ITimer? _highWriteTimer;
    private int _highWriteRetries;
    /// <summary>
    /// Tracked apart from _highWriteTimer, because the timer object is created once, reused, and
    /// only disarmed through Change.
    /// </summary>
    private bool _isHighWriteTimerRunning;
    /// <summary>
    /// Stops overlapping High writes, since the timer tick, the refresh loop and InfoChanged can
    /// all call TryWriteHighAsync.
    /// </summary>
    private bool _isWritingHigh;
    /// <summary>
    /// Incremented by every RequestOptionAsync and UndoAsync; code that captured an older value
    /// drops its result after an await.
    /// </summary>
    private int _generation;
    /// <summary>
    /// Set when a limit change wanted an info refresh while formats could not change;
    /// OnStatePropertyChanged replays the refresh once they can.
    /// </summary>
    private bool _isAutoRefreshDeferred;

    /// <remarks>
    /// Refreshes are serialized; a notification arriving meanwhile asks for another round.
    /// </remarks>
    private bool _isRefreshing;
    private bool _refreshRequested;
    private bool _isDisposed;

    public CameraHdrCoordinator(
        IVideoDeviceModel model,
        IAudioVideoInfoModel info,
        IRecordingsModel recordings,
        ICameraFormatState state,
        IDispatcherQueueWrapper dispatcher,
        TimeProvider timeProvider)
    {
        _model = model;
        _info = info;
        _recordings = recordings;
        _state = state;
        _dispatcher = dispatcher;
        _timeProvider = timeProvider;

        // Removed again in Dispose; handlers that touch state post their work to the dispatcher.
        _model.CameraPropertyChanged += OnCameraPropertyChanged;
        _info.InfoChanged += OnInfoChanged;
        _state.PropertyChanged += OnStatePropertyChanged;
    }

    public event EventHandler? StateChanged;

    public CameraUiProperty? DeviceProperty { get; private set; }

    /// <summary>
    /// Null when the device type has no known limit, which makes IsHdrCapable false and
    /// GetHdrFallback return null.
    /// </summary>
    public Fraction? HdrMaxFramerate => CameraHdrCapabilities.GetHdrMaxFramerate(_model.Info?.DeviceType);

    /// <summary>
    /// Whether the device does not deliver High at the chosen capture format.
    /// </summary>
    public bool IsHdrPaused => IsHighRequested
        && CurrentFormat is { } format
        && !IsHdrCapable(format);

    public Fraction? CurrentFramerate => CurrentFormat?.Framerate;

    public HdrFramerateNote? Note { get; private set; }

    public bool CanUndo => Note is not null && CanChangeFormat;

    /// <summary>
    /// Stays -1 until a device reading is adopted or the user makes a selection.
    /// </summary>
    public int RequestedOptionIndex { get; private set; } = -1;

    /// <summary>
    /// -1 when no property is loaded or no option carries the High raw value.
    /// </summary>
    private int HighOptionIndex => IndexOfRawValue(CAMERA_DYNAMIC_RANGE.CAMERA_DYNAMIC_RANGE_HIGH);

    public bool IsSupported => DeviceProperty is { IsSupported: true };

    /// <summary>
    /// High is paused at the current format, formats may change, and a same-size format that
    /// offers High exists to switch to.
    /// </summary>
    public bool CanUseHdrFramerate => IsHdrPaused && CanChangeFormat && GetHdrFallback(CurrentFormat) is not null;

    private bool IsHighRequested => IsSupported && RequestedOptionIndex == HighOptionIndex;

    private VideoFormat? CurrentFormat => _info.VideoPreviewInfo?.Format;

    private bool CanChangeFormat => _state.IsModifyingSettingsAllowed && !_state.IsVideoInUseByOtherApp;

    private string? DeviceId => _info.DeviceId;

    public bool IsHdrCapable(VideoFormat format)
        => IsSupported
           && HdrMaxFramerate is { } limit
           && CameraHdrCapabilities.IsHdrCapable(format, limit);

    public async Task EnsureInitializedAsync()
    {
        if (DeviceProperty is not null)
            return;

        CameraUiProperty? property = await _model.Camera_GetUVCPropertyUIAsync(Property);
        // Checked again after the await, because a refresh may have set DeviceProperty, or Dispose
        // may have run, while the read was in flight.
        if (_isDisposed || DeviceProperty is not null)
            return;

        ApplyDeviceProperty(property, refreshAuto: false);
    }

    public async Task RequestOptionAsync(int optionIndex)
    {
        CameraUiProperty? property = DeviceProperty;
        // Out-of-range indexes and re-selecting the current option do nothing, so no generation is
        // used up.
        if (property is null || optionIndex < 0 || optionIndex >= property.OptionValues.Count || optionIndex == RequestedOptionIndex)
            return;

        int generation = ++_generation;
        int previousOptionIndex = RequestedOptionIndex;
        Note = null;
        RequestedOptionIndex = optionIndex;

        // For any option other than High, pending High work is cancelled and the value is written
        // once; a failed write triggers a device read so the UI shows the real value.
        if (!IsHighRequested)
        {
            StopHighWrite();
            RaiseStateChanged();
            if (!await WriteAsync(optionIndex))
                RequestRefresh();
            if (generation == _generation) // A newer selection took over while writing.
                UpdateAutoLimit(refresh: true);
            return;
        }

        // High also moves a capture format it is not offered for to one that offers it;
        // undoing the note returns the formats that were changed.
        _highWriteState = property.CurrentOptionIndex == optionIndex ? HighWriteState.None : HighWriteState.Waiting;
        _info.SetHdrFramerateLimit(HdrMaxFramerate, refresh: false);
        VideoFormat? format = _recordings.GetCameraOutputFormat(deviceId: DeviceId);
        // Only a format found in the selectable list is switched; a missing or unlisted format
        // instead gets the limit applied with an info refresh.
        if (format is { } currentFormat && IsOffered(currentFormat))
        {
            if (!IsHdrCapable(currentFormat) && CanChangeFormat)
            {
                VideoFormat? fallback = GetHdrFallback(currentFormat);
                if (fallback is { } fallbackFormat)
                {
                    Log.LogInformation("High chosen at {Format}, switching to {Fallback}", currentFormat.ToFullText(), fallbackFormat.ToFullText());
                    // The note keeps the replaced format and the previous option index, which
                    // UndoAsync restores, along with the fallback framerate for display.
                    Note = new HdrFramerateNote(fallbackFormat.Framerate, currentFormat, previousOptionIndex);
                    _recordings.SetCameraOutputFormat(fallbackFormat, deviceId: DeviceId);
                }
            }
        }
        else
        {
            UpdateAutoLimit(refresh: true);
        }

        RaiseStateChanged();
        await TryWriteHighAsync();
    }

    public async Task RestoreDefaultAsync()
    {
        // Reads the device again instead of using the cached property; if the default equals the
        // adopted option, RequestOptionAsync writes nothing.
        CameraUiProperty? property = await _model.Camera_GetUVCPropertyUIAsync(Property);
        if (_isDisposed || property is null)
            return;

        ApplyDeviceProperty(property, refreshAuto: true);
        await RequestOptionAsync(property.DefaultOptionIndex);
    }

    public void UseHdrFramerate()
    {
        if (!CanUseHdrFramerate || GetHdrFallback(CurrentFormat) is not { } format)
            return;

        // The user took the fallback by hand, so no automatic change is left to undo.
        Note = null;
        _recordings.SetCameraOutputFormat(format, deviceId: DeviceId);
        RaiseStateChanged();
    }

    public async Task UndoAsync()
    {
        HdrFramerateNote? note = Note;
        if (note is null || !CanUndo)
            return;

        // Bumping the generation makes a High write still awaiting its result discard that result.
        _generation++;
        Note = null;
        RequestedOptionIndex = note.PreviousOptionIndex;
        StopHighWrite();
        RaiseStateChanged();

        if (!await WriteAsync(note.PreviousOptionIndex))
            RequestRefresh();
        // The limit matches the restored option before the old format is set back; the refresh is
        // skipped, presumably because setting the format follows.
        UpdateAutoLimit(refresh: false);
        _recordings.SetCameraOutputFormat(note.PreviousFormat, deviceId: DeviceId);
    }

    public void DismissNote()
    {
        if (Note is null)
            return;

        Note = null;
        RaiseStateChanged();
    }

    public void Dispose()
    {
        if (_isDisposed)
            return;
        _isDisposed = true;

        _model.CameraPropertyChanged -= OnCameraPropertyChanged;
        _info.InfoChanged -= OnInfoChanged;
        _state.PropertyChanged -= OnStatePropertyChanged;
        _highWriteTimer?.Dispose();
        _highWriteTimer = null;
        StateChanged = null;
    }

    private void ApplyDeviceProperty(CameraUiProperty? property, bool refreshAuto)
    {
        // A failed read keeps the last known state; a failed first read stores null, which counts
        // as unsupported.
        if (property is null && DeviceProperty is not null)
        {
            Log.LogDebug("Dynamic range read failed, keeping the last state");
            return;
        }

        DeviceProperty = property;
        if (!IsSupported)
        {
            // Unsupported devices still mirror the current index when the property is
            // option-indexed, otherwise -1.
            RequestedOptionIndex = property is { IsOptionIndex: true } ? property.CurrentOptionIndex : -1;
            StopHighWrite();
            RaiseStateChanged();
            return;
        }

        int currentOptionIndex = property.CurrentOptionIndex;
        // The device reports what was requested, so any pending High write counts as confirmed.
        if (currentOptionIndex == RequestedOptionIndex)
        {
            if (_highWriteState is not HighWriteState.None)
                Log.LogInformation("Camera applied High");
            StopHighWrite();
            RaiseStateChanged();
            return;
        }

        // While High is pending or paused, an Off reading is held instead of adopted.
        if (IsHighRequested && IsRawValue(currentOptionIndex, CAMERA_DYNAMIC_RANGE.CAMERA_DYNAMIC_RANGE_STANDARD) && (_highWriteState is not HighWriteState.None || IsHdrPaused))
        {
            // A paused High with nothing pending becomes Waiting, so it is written once the format
            // allows High.
            if (_highWriteState is HighWriteState.None)
                _highWriteState = HighWriteState.Waiting;
            RaiseStateChanged();
            return;
        }

        // Logged only when a selection existed, so the first adoption after loading stays quiet.
        if (RequestedOptionIndex >= 0)
            Log.LogInformation("Dynamic range changed on the camera to option {Index}", currentOptionIndex);

        // Any other reading means the device changed by other means; it is adopted and any note is
        // dropped.
        Adopt(currentOptionIndex, refresh: refreshAuto);
    }

    private void Adopt(int optionIndex, bool refresh)
    {
        RequestedOptionIndex = optionIndex;
        Note = null;
        StopHighWrite();
        UpdateAutoLimit(refresh);
        RaiseStateChanged();
    }

    private void UpdateAutoLimit(bool refresh)
    {
        // The limit is always updated; refreshing the info is optional and may be deferred.
        _info.SetHdrFramerateLimit(IsHighRequested ? HdrMaxFramerate : null, refresh: false);
        if (!refresh)
            return;

        if (CanChangeFormat)
        {
            _isAutoRefreshDeferred = false;
            _info.Refresh();
        }
        else
        {
            _isAutoRefreshDeferred = true;
        }
    }

    private async Task TryWriteHighAsync()
    {
        // Runs only while a High write is waiting and nothing else is writing.
        if (_highWriteState is not HighWriteState.Waiting || !IsHighRequested || _isWritingHigh)
            return;

        // While paused the timer stops; InfoChanged calls this again when the format changes,
        // which may end the pause.
        if (IsHdrPaused)
        {
            StopHighWriteTimer();
            return;
        }

        int highOptionIndex = HighOptionIndex;
        CameraUiProperty? property = DeviceProperty;
        // While the High option is disabled or no property is loaded, the timer keeps reading
        // until the device enables it.
        if (property is null || !IsOptionEnabled(property, highOptionIndex))
        {
            StartHighWriteTimer();
            return;
        }

        int generation = _generation;
        _isWritingHigh = true;
        bool isSucceeded;
        try
        {
            isSucceeded = await WriteAsync(highOptionIndex);
        }
        finally
        {
            _isWritingHigh = false;
        }

        // Dropped when disposed, superseded by a newer selection, or when a reading confirmed High
        // during the await and reset the state to None.
        if (_isDisposed || generation != _generation || _highWriteState is not HighWriteState.Waiting)
            return;

        // The timer keeps reading back until the camera reports High.
        if (isSucceeded)
        {
            // Stopping and then starting re-arms the timer with a zero retry count, so the
            // read-back gets a full set of retries; after a failed write the running timer simply
            // continues.
            _highWriteState = HighWriteState.Written;
            StopHighWriteTimer();
        }

        StartHighWriteTimer();
    }

    private async Task OnHighWriteTimerTickAsync()
    {
        if (_isDisposed || _highWriteState is HighWriteState.None)
        {
            StopHighWriteTimer();
            return;
        }

        // Counted before the read, so a tick whose read fails still uses up a retry.
        _highWriteRetries++;

        // Keep asking the camera for the current dynamic range value directly, so it
        // cannot be shown frozen by a failed or stale notification read.
        CameraUiProperty? property = await _model.Camera_GetUVCPropertyUIAsync(Property);
        if (_isDisposed)
            return;

        ApplyDeviceProperty(property, refreshAuto: true);
        if (_highWriteState is HighWriteState.None || IsHdrPaused)
        {
            StopHighWriteTimer();
            return;
        }

        if (_highWriteState is HighWriteState.Waiting)
            await TryWriteHighAsync();

        // Example: after five ticks with the device still not reporting High, its reported option
        // is adopted, which ends the write and sets the limit for that option.
        if (_highWriteState is not HighWriteState.None && _highWriteRetries >= MaxHighWriteRetries)
        {
            Log.LogWarning("Camera did not apply High at {Format}, showing what it reports", CurrentFormat?.ToFullText());
            if (DeviceProperty is { } latestProperty)
                Adopt(latestProperty.CurrentOptionIndex, refresh: true);
        }
    }

    private void StartHighWriteTimer()
    {
        if (_isHighWriteTimerRunning || _isDisposed)
            return;

        _highWriteRetries = 0;
        // Created lazily and disarmed; the callback runs off the UI thread and only posts the tick
        // to the dispatcher, so state is touched on one thread.
        _highWriteTimer ??= _timeProvider.CreateTimer(_ =>
        {
            _dispatcher.TryEnqueue(() => _ = OnHighWriteTimerTickAsync());
        }, null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);

        // Arms both the first delay and the period with the one-second interval.
        _highWriteTimer.Change(HighWriteRetryInterval, HighWriteRetryInterval);
        _isHighWriteTimerRunning = true;
    }

    private void StopHighWriteTimer()
    {
        if (!_isHighWriteTimerRunning)
            return;

        _highWriteTimer?.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
        _isHighWriteTimerRunning = false;
    }

    private void StopHighWrite()
    {
        _highWriteState = HighWriteState.None;
        StopHighWriteTimer();
    }

    private async Task<bool> WriteAsync(int optionIndex)
    {
        // Only the success flag is reported; whether the device took the value is confirmed later
        // by reading it back.
        bool isSucceeded = await _model.Camera_SetUVCValueUIAsync(Property, optionIndex);
        Log.LogInformation(
            "Camera setting write: {Setting} = {Value} on {Device}; success: {Succeeded}",
            Property, optionIndex, _model.Info?.Name, isSucceeded);
        return isSucceeded;
    }

    private VideoFormat? GetHdrFallback(VideoFormat? format)
    {
        if (format is not { } current || HdrMaxFramerate is not { } limit)
            return null;

        // Example: for a 1920x1080 format, only 1920x1080 formats that pass IsHdrCapable qualify,
        // and the one with the highest framerate is chosen; null if none qualify.
        return _info.GetSelectableCameraFormats()
            .Where(f => f.Width == current.Width && f.Height == current.Height && CameraHdrCapabilities.IsHdrCapable(f, limit))
            .OrderByDescending(f => f.Framerate)
            .Select(f => (VideoFormat?)f)
            .FirstOrDefault();
    }

    private bool IsOffered(VideoFormat format)
        => _info.GetSelectableCameraFormats().Any(f => f.IsEquivalentTo(format));

    private int IndexOfRawValue(CAMERA_DYNAMIC_RANGE value)
    {
        CameraUiProperty? property = DeviceProperty;
        if (property is null)
            return -1;

        for (int i = 0; i < property.OptionValues.Count; i++)
        {
            if (property.OptionValues[i] == (int)value)
                return i;
        }

        return -1;
    }

    private bool IsRawValue(int optionIndex, CAMERA_DYNAMIC_RANGE value)
        => optionIndex >= 0 && optionIndex == IndexOfRawValue(value);

    private static bool IsOptionEnabled(CameraUiProperty property, int optionIndex)
        => optionIndex >= property.OptionEnabled.Count || property.OptionEnabled[optionIndex];

    private void OnCameraPropertyChanged(object? sender, CameraPropertyChangedEventArgs e)
    {
        if (e.PropertyId is not Property)
            return;

        // Posted to the dispatcher so refreshes run on the same thread as the rest of the state
        // changes.
        _dispatcher.TryEnqueue(RequestRefresh);
    }

    /// <summary>
    /// Reads the dynamic range from the camera; refreshes are serialized and a request
    /// arriving meanwhile asks for another round.
    /// </summary>
    private void RequestRefresh()
    {
        if (_isRefreshing)
        {
            _refreshRequested = true;
            return;
        }

        _ = RefreshLoopAsync();
    }

    private async Task RefreshLoopAsync()
    {
        _isRefreshing = true;
        try
        {
            do
            {
                // Cleared before the read, so a request that arrives during the read or the High
                // write starts another pass.
                _refreshRequested = false;
                CameraUiProperty? property = await _model.Camera_GetUVCPropertyUIAsync(Property);
                if (_isDisposed)
                    return;

                ApplyDeviceProperty(property, refreshAuto: true);

                await TryWriteHighAsync();
            }
            while (_refreshRequested && !_isDisposed);
        }
        catch (Exception ex)
        {
            // Any exception is logged, and _isRefreshing is still cleared in finally so later
            // requests can start a new loop.
            Log.LogWarning(ex, "Dynamic range refresh failed");
        }
        finally
        {
            _isRefreshing = false;
        }
    }

    private void OnInfoChanged(object? sender, EventArgs e)
    {
        _dispatcher.TryEnqueue(() =>
        {
            if (_isDisposed)
                return;

            // A changed preview format can start or end the pause, so the UI is updated and a
            // waiting High write is tried again.
            RaiseStateChanged();
            _ = TryWriteHighAsync();
        });
    }

    private void OnStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (_isDisposed)
            return;

        switch (e.PropertyName)
        {
            case nameof(ICameraFormatState.IsModifyingSettingsAllowed) or nameof(ICameraFormatState.IsVideoInUseByOtherApp):
                // Replays an info refresh that UpdateAutoLimit deferred while format changes were
                // blocked.
                if (_isAutoRefreshDeferred && CanChangeFormat)
                    UpdateAutoLimit(refresh: true);
                RaiseStateChanged();
                break;

            case nameof(ICameraFormatState.Status):
                // A status change while High waits to be written triggers a fresh device read,
                // which may find the option enabled.
                if (_highWriteState is HighWriteState.Waiting)
                    RequestRefresh();
                break;
        }
    }

    private void RaiseStateChanged()
        => StateChanged?.Invoke(this, EventArgs.Empty);
}
