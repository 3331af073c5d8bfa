using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Common.Services.Tracking;

/// <summary>
/// Sends analytics summaries once every 24 hours and when the app shuts down.
/// </summary>
public sealed class UsageSummaryScheduler : IDisposable
{
    public static readonly TimeSpan Interval = TimeSpan.FromHours(24);

    private readonly IEnumerable<IUsageSummarySource> _sources;
    private readonly IEventTrackerService _eventTracker;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<UsageSummaryScheduler> _log;
    private PeriodicTimer? _timer;

    public UsageSummaryScheduler(
        IEnumerable<IUsageSummarySource> sources,
        IEventTrackerService eventTracker,
        TimeProvider timeProvider,
        ILogger<UsageSummaryScheduler> log)
    {
        _sources = sources;
        _eventTracker = eventTracker;
        _timeProvider = timeProvider;
        _log = log;
    }

    public void Start()
    {
        // Repeated calls are ignored while the timer is running.
        if (_timer != null)
        {
            return;
        }

        // The first summaries go out at start, then every 24 hours from that point.
        SendAll();
        _timer = new PeriodicTimer(Interval, _timeProvider);
        _ = SendOnEveryTickAsync(_timer);
    }

    /// <summary>
    /// Sends the current period of all sources. Call when the app shuts down.
    /// <para>
    /// Unsent summaries are lost, if the process is terminated without a chance to send them.
    /// </para>
    /// </summary>
    public void SendFinalSummaries()
    {
        // The timer is stopped first so a tick cannot send alongside this call; after this, Start
        // would begin a new timer.
        Dispose();
        SendAll();
    }

    public void Dispose()
    {
        _timer?.Dispose();
        _timer = null;
    }

    private async Task SendOnEveryTickAsync(PeriodicTimer timer)
    {
        // WaitForNextTickAsync returns false once the timer is disposed, which ends this loop.
        while (await timer.WaitForNextTickAsync())
        {
            SendAll();
        }
    }

    private void SendAll()
    {
        foreach (IUsageSummarySource source in _sources)
        {
            try
            {
                source.SendSummary(_eventTracker);
            }
            catch (Exception ex)
            {
                // One source going wrong must not keep the others from sending.
                _log.LogError(ex, "Failed to send the usage summary of {Source}", source.GetType().Name);
            }
        }
    }
}
