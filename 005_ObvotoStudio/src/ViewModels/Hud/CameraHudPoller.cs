using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;
using Logger = Microsoft.Extensions.Logging.ILogger<Obvoto.Studio.ViewModels.Hud.CameraHudPoller>;

namespace Obvoto.Studio.ViewModels.Hud;

internal sealed class CameraHudPoller : IDisposable
{
    /// <summary>
    /// Time between two polls while the timer is running.
    /// </summary>
    private static readonly TimeSpan PollInterval = TimeSpan.FromMilliseconds(1500);

    /// <summary>
    /// All ids currently polled. The loop exits as soon as <see cref="_isDisposed"/> flips
    /// so disposal does not wait for the entire batch.
    /// </summary>
    private static readonly CameraHudFieldId[] PolledFields = (CameraHudFieldId[])Enum.GetValues(typeof(CameraHudFieldId));

    private readonly ICameraParameterProvider _provider;
    private readonly IDispatcherQueueTimerWrapper _timer;
    private bool _isReading;
    private bool _isDisposed;

    private readonly Logger _log;

    public event EventHandler<CameraHudReadings>? ReadingsUpdated;

    public CameraHudPoller(ICameraParameterProvider provider, IDispatcherQueueWrapper dispatcher, Logger log)
    {
        _log = log;

        _provider = provider;

        _timer = dispatcher.CreateTimer();
        _timer.Interval = PollInterval;
        _timer.IsRepeating = true;
        _timer.Tick += OnTick;
    }

    /// <summary>
    /// Starts the polling timer if not already running. First poll fires on begin followed by periodic polling at <see cref="PollInterval"/>.
    /// No-op if already started or torn down.
    /// </summary>
    public void Start()
    {
        if (_isDisposed || _timer.IsRunning) return;
        _timer.Start();
        // A repeating timer first ticks after one interval, so this poll fills the display
        // immediately.
        _ = PollOnceAsync();
    }

    /// <summary>
    /// Stops ticking. Does not wait for in-flight reads.
    /// Call <see cref="Dispose"/> for full teardown.
    /// No-op if already stopped.
    /// </summary>
    public void Stop()
    {
        if (!_timer.IsRunning) return;
        _timer.Stop();
    }

    private void OnTick(Microsoft.UI.Dispatching.DispatcherQueueTimer sender, object args)
        => _ = PollOnceAsync();

    private async Task PollOnceAsync()
    {
        // Guard against pile up.
        if (_isReading || _isDisposed)
            return;

        // Set before the first await, so a tick arriving while reads are pending sees it and is
        // dropped rather than starting a second batch.
        _isReading = true;
        try
        {
            var byField = new Dictionary<CameraHudFieldId, CameraParameterReading>(PolledFields.Length);
            foreach (var f in PolledFields)
            {
                byField[f] = await _provider.ReadAsync(f);
                // Checked after each awaited read so teardown stops the batch between fields;
                // returning here skips the event, and the finally block still clears _isReading.
                if (_isDisposed) return;
            }

            // Raised only after every field was read, so listeners never get a partial set.
            ReadingsUpdated?.Invoke(this, new CameraHudReadings(byField));
        }
        catch (Exception ex)
        {
            // A failure on any field drops the whole batch; the next tick starts over.
            _log.LogDebug("Exception during PollOnceAsync: {Exception}", ex);
        }
        finally
        {
            _isReading = false;
        }
    }

    public void Dispose()
    {
        _isDisposed = true;
        _timer.Stop();
        _timer.Tick -= OnTick;
    }
}
