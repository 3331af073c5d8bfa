using Obvoto.BaseClasses.Core.Settings;
using Obvoto.EventTracking;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Rendering;
using System.Threading;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Common.Services.Tracking;

namespace Obvoto.Prompter.Services.Tracking;

/// <summary>
/// Owns active Prompter usage observers and accumulates their session totals.
/// </summary>
internal sealed class PrompterUsageTracker : IUsageSummarySource, IOpenYearlyActivity, ISystemSuspendAware, IDisposable
{
    private readonly IYearlyStatisticsRecorder _yearlyStatistics;
    private readonly TimeProvider _timeProvider;
    private readonly Lock _lock = new();
    private readonly PersistentUsageTotals<PrompterSessionTotals> _totals;
    /// <summary>
    /// Both dictionaries always hold the same prompters and are changed together under _lock. Other
    /// code indexes one by the keys of the other.
    /// </summary>
    private readonly Dictionary<BasePrompterViewModel, PrompterUsageObserver> _observers = new();
    private readonly Dictionary<BasePrompterViewModel, Statistics.PrompterYearlyStatisticsObserver> _yearlyObservers = new();
    /// <summary>
    /// Read under the lock on Attach, so a prompter attached while the system sleeps starts in the
    /// suspended state.
    /// </summary>
    private bool _isSystemSuspended;

    /// <summary>
    /// Initializes a new <see cref="PrompterUsageTracker"/> instance.
    /// </summary>
    /// <param name="settings">The settings service used for persistent summary totals.</param>
    /// <param name="timeProvider">The time provider used for durations and periods.</param>
    /// <param name="yearlyStatistics">The yearly statistics recorder.</param>
    public PrompterUsageTracker(
        ISettingsService settings,
        TimeProvider timeProvider,
        IYearlyStatisticsRecorder yearlyStatistics)
    {
        _timeProvider = timeProvider;
        _yearlyStatistics = yearlyStatistics;
        _totals = new PersistentUsageTotals<PrompterSessionTotals>(
            settings,
            Settings.PrompterUsageTotals,
            PrompterSessionTotals.Empty,
            _timeProvider);
    }

    /// <summary>
    /// Starts observing one Prompter and its playback timeline.
    /// </summary>
    /// <param name="prompter">The Prompter to observe.</param>
    public void Attach(BasePrompterViewModel prompter)
    {
        Statistics.PrompterYearlyStatisticsObserver yearlyObserver;
        lock (_lock)
        {
            // A repeat Attach for the same prompter is ignored.
            if (_observers.ContainsKey(prompter))
            {
                return;
            }

            // Created first because the summary observer's session callback forwards each ended
            // run to it.
            yearlyObserver = new Statistics.PrompterYearlyStatisticsObserver(
                prompter,
                _yearlyStatistics,
                _timeProvider,
                _isSystemSuspended);
            _yearlyObservers[prompter] = yearlyObserver;
            // Each finished session goes into the persistent totals and then to the yearly
            // statistics.
            _observers[prompter] = new PrompterUsageObserver(prompter, _timeProvider, _isSystemSuspended, session =>
            {
                AddSession(session);
                yearlyObserver.RunEnded(session);
            });
        }
    }

    /// <summary>
    /// Stops observing one Prompter without counting it as an app shutdown.
    /// </summary>
    /// <param name="prompter">The Prompter to stop observing.</param>
    public void Detach(BasePrompterViewModel prompter)
    {
        PrompterUsageObserver? observer;
        Statistics.PrompterYearlyStatisticsObserver? yearlyObserver;
        lock (_lock)
        {
            // A prompter that isn't attached is ignored.
            if (!_observers.Remove(prompter, out observer) ||
                !_yearlyObservers.Remove(prompter, out yearlyObserver))
            {
                return;
            }
        }

        // Disposal runs outside _lock. The summary observer is disposed first while the yearly
        // observer its callback forwards to is still live.
        observer.Dispose();
        yearlyObserver.Dispose();
    }

    /// <summary>
    /// Counts app activity for open sessions without changing their summary duration.
    /// </summary>
    public void CountOpenActivity()
    {
        List<(PrompterUsageObserver Summary, Statistics.PrompterYearlyStatisticsObserver Yearly)> observers;
        lock (_lock)
        {
            // The snapshot is taken under the lock and processed outside it.
            observers = _yearlyObservers
                .Select(pair => (_observers[pair.Key], pair.Value))
                .ToList();
        }

        foreach (var (summary, yearly) in observers)
        {
            // Reads the open run without ending it, so the summary duration is unchanged.
            summary.ReadOpenRun(yearly.CountOpenRun);
        }
    }

    /// <summary>
    /// Transitions all active Prompter timelines when the system suspends or resumes.
    /// </summary>
    /// <param name="isSuspended">Whether the system is suspended.</param>
    public void SystemSuspendChanged(bool isSuspended)
    {
        List<(PrompterUsageObserver Summary, Statistics.PrompterYearlyStatisticsObserver Yearly)> observers;
        lock (_lock)
        {
            // Stored so prompters attached later start in the same state.
            _isSystemSuspended = isSuspended;
            observers = _yearlyObservers.Select(pair => (_observers[pair.Key], pair.Value)).ToList();
        }

        foreach (var (summary, yearly) in observers)
        {
            // Resume runs in the reverse order of suspend, so the two transitions nest around each
            // other.
            if (isSuspended)
            {
                yearly.SystemSuspendChanged(true);
                summary.SystemSuspendChanged(true);
            }
            else
            {
                summary.SystemSuspendChanged(false);
                yearly.SystemSuspendChanged(false);
            }
        }
    }

    /// <summary>
    /// Finishes every active Prompter session and disposes their observers.
    /// </summary>
    public void EndAllSessions()
    {
        List<PrompterUsageObserver> observers;
        List<Statistics.PrompterYearlyStatisticsObserver> yearlyObservers;
        lock (_lock)
        {
            // Both maps are emptied under the lock, so a later Attach starts new observers.
            observers = _observers.Values.ToList();
            _observers.Clear();
            yearlyObservers = _yearlyObservers.Values.ToList();
            _yearlyObservers.Clear();
        }

        // Summary observers are disposed before the yearly ones, for the same reason as in Detach.
        foreach (var observer in observers)
        {
            observer.Dispose();
        }

        foreach (var observer in yearlyObservers)
        {
            observer.Dispose();
        }
    }

    /// <inheritdoc/>
    public void SendSummary(IEventTrackerService eventTracker)
    {
        // Null when there is nothing to send. The event data is disposed after tracking.
        using var data = _totals.TryTakeAndReset(CreateSummary);
        if (data is not null)
        {
            eventTracker.TrackEvent(data);
        }
    }

    /// <summary>
    /// Disposes the persistent summary totals.
    /// </summary>
    public void Dispose()
    {
        _totals.Dispose();
    }

    /// <summary>
    /// Creates the shared-vocabulary session summary event for the current period.
    /// </summary>
    /// <param name="totals">The totals to map to tracking data.</param>
    /// <param name="period">The duration represented by the totals.</param>
    /// <returns>Prompter session usage summary data.</returns>
    private static TrackingData CreateSummary(PrompterSessionTotals totals, TimeSpan period)
    {
        using var data = totals.ToSummaryData(period);
        return EventDataFactory.PrompterSessionSummary(data);
    }

    /// <summary>
    /// Adds completed session totals to the current summary period.
    /// </summary>
    /// <param name="session">The session totals to add.</param>
    private void AddSession(PrompterSessionTotals session)
    {
        _totals.Update(totals => totals.Add(session));
    }
}
