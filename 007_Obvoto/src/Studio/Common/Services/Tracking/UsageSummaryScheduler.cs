using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Common.Services.Tracking;

/// <summary>
/// Sends each registered usage summary at a fixed interval, and flushes unsent totals on demand.
/// </summary>
public sealed class UsageSummaryScheduler : IDisposable
{
    /// <summary>
    /// The interval between the summaries.
    /// </summary>
    public static readonly TimeSpan Interval = TimeSpan.FromHours(24);

    private readonly IEnumerable<IUsageSummarySource> _sources;
    private readonly IEventTrackerService _eventTracker;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<UsageSummaryScheduler> _log;

    private PeriodicTimer? _timer;

    /// <summary>
    /// Initializes a new instance of the <see cref="UsageSummaryScheduler"/> class.
    /// </summary>
    /// <param name="sources">The usage summary sources to send.</param>
    /// <param name="eventTracker">The service the summaries are sent with.</param>
    /// <param name="timeProvider">The time provider supplying the schedule.</param>
    /// <param name="log">The logger.</param>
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

    /// <summary>
    /// Starts the schedule, sending the summaries immediately and then at each <see cref="Interval"/>. Does nothing
    /// when the schedule is already running.
    /// </summary>
    public void Start()
    {
        if (_timer != null)
        {
            return;
        }

        // Sending at once on start reports totals carried over a restart without waiting a full
        // interval.
        SendAll();

        _timer = new PeriodicTimer(Interval, _timeProvider);
        // This loop runs fire and forget. SendAll catches per source, so the loop ends only when
        // the timer is disposed and WaitForNextTickAsync returns false.
        _ = SendOnEveryTickAsync(_timer);
    }

    /// <summary>
    /// Sends each summary and stops the schedule. Used when the app is about to exit.
    /// </summary>
    public void SendFinalSummaries()
    {
        // Stopping the timer first ends the periodic loop at its next wait, so no tick follows the
        // final send.
        Dispose();
        SendAll();
    }

    /// <inheritdoc />
    public void Dispose()
    {
        _timer?.Dispose();
        // Clearing the timer lets Start run the schedule again after a dispose.
        _timer = null;
    }

    #region Private Methods

    private async Task SendOnEveryTickAsync(PeriodicTimer timer)
    {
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
            catch (Exception exception)
            {
                // A failure sending one source must not prevent the remaining summaries from going out.
                _log.LogError(exception, "Failed to send the usage summary of {Source}", source.GetType().Name);
            }
        }
    }

    #endregion
}
