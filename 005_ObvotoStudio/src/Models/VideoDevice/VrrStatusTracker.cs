namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Take framerate information from <see cref="VrrFramerateWindow"/> and produce a status representation.
/// </summary>
/// <remarks>
/// Status object updates are published using a timer at a configured interval(see <see cref="PublishInterval"/>),
/// and the publication is skipped if the range matches the prior publication.
/// </remarks>
internal sealed class VrrStatusTracker : IDisposable
{
    public static readonly TimeSpan PublishInterval = TimeSpan.FromSeconds(1);

    public VrrStatusModel Status { get; private set; } = VrrStatusModel.None;

    public VrrStatusTracker(TimeProvider timeProvider)
    {
        _timeProvider = timeProvider;
        _window = new VrrFramerateWindow(timeProvider);
    }

    public event EventHandler? Changed;

    /// <summary>
    /// Sets the display to VRR mode, while also resolving a Status item,
    /// iff this is a change from the current known state.
    /// </summary>
    public bool SetVrr(bool isVrr)
    {
        lock (_lock)
        {
            // check the state of the VRR mode.
            // if no change is detected, do not trigger a state change event
            if (_isDisposed || Status.IsVrr == isVrr)
                return false;

            // depending on the state given, update the status and dispose (or create)
            // the timer to send low-frequency updates to the Changed event subscriber.
            if (isVrr)
            {
                // Samples added before VRR was set count here; the range is null if none arrived
                // yet.
                Status = new VrrStatusModel(true, _window.GetRange());
                // Created once per VRR session; the first publish comes one interval after VRR
                // starts.
                _timer ??= _timeProvider.CreateTimer(_ => Publish(), null, PublishInterval, PublishInterval);
            }
            else
            {
                Status = VrrStatusModel.None;
                // Drops old samples so the next VRR session starts empty.
                _window.Reset();
                _timer?.Dispose();
                _timer = null;
            }
        }

        // send an update of the new requested state previously not requested
        Changed?.Invoke(this, EventArgs.Empty);
        return true;
    }

    public void AddFramerate(int fps)
    {
        lock (_lock)
        {
            // set the next value in the datapoint for Framerate Window
            if (!_isDisposed)
                _window.Add(fps);
        }
    }

    /// <summary>
    /// Timer callback, possibly on another thread. A range equal by value to the last one raises
    /// nothing, so a steady rate stays silent.
    /// </summary>
    private void Publish()
    {
        lock (_lock)
        {
            // cross-check the configured state
            if (_isDisposed || !Status.IsVrr)
                return;

            // obtain an updated window (may return null)
            var window = _window.GetRange();

            // skip sending the same update.
            if (window == Status.Framerate)
                return;

            // update the state with the new window state and send the update.
            Status = Status with { Framerate = window };
        }

        // Raised outside the lock so handlers don't hold up sample intake; they may read a Status
        // newer than this update.
        Changed?.Invoke(this, EventArgs.Empty);
    }

    public void Dispose()
    {
        lock (_lock)
        {
            // cancel future use of the tracker by releasing the timer (if exists)
            _isDisposed = true;
            // A callback already running sees _isDisposed and returns.
            _timer?.Dispose();
            _timer = null;
        }
    }

    private readonly TimeProvider _timeProvider;
    private readonly VrrFramerateWindow _window;
    private readonly Lock _lock = new();
    private ITimer? _timer;
    private bool _isDisposed;
}
