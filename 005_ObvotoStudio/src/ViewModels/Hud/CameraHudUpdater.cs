using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// Keeps the camera HUD readout in step with the device's camera properties, on the UI thread.
/// </summary>
internal sealed class CameraHudUpdater : IDisposable
{
    /// <summary>
    /// How long after the HUD starts the dropouts in its readout begin to be reported. Until
    /// then the camera may still hold its previous state, so any value read may legitimately
    /// not be displayable.
    /// </summary>
    internal static readonly TimeSpan LiveValueSettleDelay = TimeSpan.FromSeconds(3);

    private readonly ICameraHudSource _source;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IVideoDeviceModel _model;
    private readonly ILogger<CameraHudUpdater> _log;
    private readonly HashSet<(CameraHudItemId Item, CameraHudLiveValueProblem Problem)> _reportedIssues = new();

    private IDispatcherQueueTimerWrapper? _settleTimer;
    private bool _isSettled;
    private bool _isStarted;
    private int _startGeneration;
    private bool _isDisposed;
    private bool _isReading;
    private bool _refreshRequested;

    public event EventHandler<CameraHudSnapshot>? SnapshotUpdated;

    /// <summary>
    /// Creates an updater that reads the HUD through <paramref name="source"/>, using the device the
    /// model is bound to to follow its camera property changes.
    /// </summary>
    /// <param name="source">The HUD's desired-state source.</param>
    /// <param name="dispatcher">The UI thread the updater raises its events on.</param>
    /// <param name="model">The device to follow, and whose name appears in reports.</param>
    /// <param name="log">The logger.</param>
    public CameraHudUpdater(
        ICameraHudSource source,
        IDispatcherQueueWrapper dispatcher,
        IVideoDeviceModel model,
        ILogger<CameraHudUpdater> log)
    {
        _source = source;
        _dispatcher = dispatcher;
        _model = model;
        _log = log;
    }

    /// <summary>
    /// Starts following the device's camera property changes and settles after
    /// <see cref="LiveValueSettleDelay"/>. Re-reads the HUD when it settles, so a stale
    /// start-of-session readout is replaced.
    /// </summary>
    public void Start()
    {
        if (_isDisposed || _isStarted)
        {
            return;
        }

        _isStarted = true;

        // A new generation makes a read still in flight from an earlier start discard its result.
        _startGeneration++;
        _isSettled = false;
        _reportedIssues.Clear();
        _model.CameraPropertyChanged += OnCameraPropertyChanged;
        StartSettleTimer();
        RequestRefresh();
    }

    /// <summary>
    /// Stops following changes. Safe to call at any time; the updater can be restarted afterwards.
    /// </summary>
    public void Stop()
    {
        if (!_isStarted)
        {
            return;
        }

        _isStarted = false;
        _model.CameraPropertyChanged -= OnCameraPropertyChanged;
        ReleaseSettleTimer();
    }

    private void StartSettleTimer()
    {
        ReleaseSettleTimer();
        _settleTimer = _dispatcher.CreateTimer();
        _settleTimer.Interval = LiveValueSettleDelay;
        _settleTimer.IsRepeating = false;
        _settleTimer.Tick += OnSettleTimerTick;
        _settleTimer.Start();
    }

    private void ReleaseSettleTimer()
    {
        if (_settleTimer is null)
        {
            return;
        }

        _settleTimer.Stop();
        _settleTimer.Tick -= OnSettleTimerTick;
        _settleTimer = null;
    }

    private void OnSettleTimerTick(DispatcherQueueTimer sender, object args)
    {
        _dispatcher.TryEnqueue(Settle);
    }

    private void Settle()
    {
        // The timer is one-shot, so it is released first; a later Start creates a new one rather
        // than reusing it.
        ReleaseSettleTimer();
        // A tick queued before Stop or Dispose can still arrive, so it must not mark the updater
        // settled or start a read.
        if (!_isStarted || _isDisposed)
        {
            return;
        }

        _isSettled = true;
        // Re-read right away so that issues already in the current readout are reported now, not
        // only after the next camera change.
        RequestRefresh();
    }

    private void OnCameraPropertyChanged(object? sender, CameraPropertyChangedEventArgs e)
    {
        // Camera changes can arrive off the UI thread; all state here is touched only on the
        // dispatcher, which is why the flags need no lock.
        _dispatcher.TryEnqueue(RequestRefresh);
    }

    private void RequestRefresh()
    {
        if (!_isStarted)
        {
            return;
        }

        // Only one read runs at a time, and any requests made during a read fold into a single
        // flag. Ten changes during one read cause exactly one more read, not ten.
        if (_isReading)
        {
            _refreshRequested = true;
            return;
        }

        _ = RefreshLoopAsync();
    }

    private async Task RefreshLoopAsync()
    {
        _isReading = true;
        try
        {
            do
            {
                // The flag is cleared before the await, so a request that arrives while the read
                // is in flight sets it again and the loop reads once more.
                _refreshRequested = false;
                int generation = _startGeneration;

                CameraHudSnapshot snapshot = await _source.ReadAsync();
                // A Stop followed by Start during the await bumps the generation, so a snapshot
                // begun under the old session is dropped even though the updater is started again.
                if (_isStarted && generation == _startGeneration)
                {
                    ReportLiveValueIssues(snapshot);
                    SnapshotUpdated?.Invoke(this, snapshot);
                }
            }
            while (_refreshRequested && _isStarted);
        }
        catch (Exception ex)
        {
            // Best-effort: a failed read is simply refreshed on the next camera change.
            _log.LogDebug("Exception during camera HUD refresh: {Exception}", ex);
        }
        finally
        {
            // Cleared even after an exception, otherwise every later RequestRefresh would only set
            // the flag and no read would ever run again.
            _isReading = false;
        }
    }

    /// <summary>
    /// Reports live values the device did report but cannot be shown in their settable unit, once
    /// each rather than on every read.
    /// </summary>
    private void ReportLiveValueIssues(CameraHudSnapshot snapshot)
    {
        // Before the camera has settled the readout is expected to be incoherent; reporting it
        // would mislabel those dropouts as device bugs.
        if (!_isSettled)
        {
            return;
        }

        // The set is only cleared by Start, so each issue is logged at most once per session, even
        // if it disappears and then comes back.
        foreach ((CameraHudItemId item, CameraHudLiveValueIssue issue) in snapshot.LiveValueIssues)
        {
            // One report per problem and item: the device keeps misreporting until something
            // changes, and the HUD reads far more often than that.
            if (_reportedIssues.Add((item, issue.Problem)))
            {
                _log.LogWarning(
                    "Camera HUD: live {Item} unavailable on {Device} ({Problem}); live property {LiveProperty}"
                    + " unit {LiveUnit}, settable unit {SettableUnit}; item left out",
                    item,
                    _model.Info?.Name,
                    issue.Problem,
                    issue.LiveProperty,
                    issue.LiveUnit,
                    issue.SettableUnit);
            }
        }
    }

    public void Dispose()
    {
        // Set first, so a queued Settle that runs afterwards bails out, and Start can never run
        // again.
        _isDisposed = true;
        // The handler is only attached while started, and Stop has already detached it otherwise.
        if (_isStarted)
        {
            _model.CameraPropertyChanged -= OnCameraPropertyChanged;
        }

        _isStarted = false;
        ReleaseSettleTimer();
    }
}
