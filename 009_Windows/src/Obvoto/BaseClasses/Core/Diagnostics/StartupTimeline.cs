/*
 * StartupTimeline records named milestones as milliseconds since process start and counts
 * UI-thread latency reports above 50 ms, with all state guarded by one lock. Mark stores each new
 * milestone and forwards it to PerfEventSource. Complete sets the completed flag once, snapshots
 * the state into a StartupTimelineSummary and logs it. After that, Mark and RecordUiThreadStall
 * change nothing.
 */
using System.Diagnostics;

using Obvoto.BaseClasses.Core;

using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Diagnostics;

public readonly record struct StartupMilestone(string Name, double SinceProcessStartMs);

public sealed record StartupTimelineSummary(
    string Outcome,
    IReadOnlyList<StartupMilestone> Milestones,
    int UiThreadStallCount,
    double MaxUiThreadStallMs)
{
    /// <summary>
    /// Each offset is rounded to whole milliseconds, e.g. Shell at 812.4 and Completed at 1530.6
    /// give "Shell=812, Completed=1531".
    /// </summary>
    public string FormatMilestones() =>
        string.Join(", ", Milestones.Select(m => $"{m.Name}={Math.Round(m.SinceProcessStartMs)}"));
}

/// <summary>
/// Records named milestones and UI-thread responsiveness for one process
/// lifecycle. Emits everything through <see cref="PerfEventSource"/>, so it is
/// inert unless ETW capture is attached.
/// </summary>
public sealed class StartupTimeline : IStartupTimeline
{
    private readonly TimeProvider _timeProvider;
    private readonly DateTimeOffset _processStartTime;
    private int _uiThreadStallCount;
    private TimeSpan _maxUiThreadStall;
    private bool _isCompleted;
    private readonly Lock _lock = new();
    private readonly List<StartupMilestone> _milestones = new();

    public static readonly TimeSpan UiThreadStallThreshold = TimeSpan.FromMilliseconds(50);

    public StartupTimeline(TimeProvider timeProvider, DateTimeOffset processStartTime)
    {
        _timeProvider = timeProvider;
        _processStartTime = processStartTime;
    }

    public static StartupTimeline ForCurrentProcess()
    {
        // Process.StartTime is a local DateTime, so the DateTimeOffset gets the local offset and
        // subtracting it from UTC now yields real elapsed time.
        using var process = Process.GetCurrentProcess();
        return new StartupTimeline(TimeProvider.System, new DateTimeOffset(process.StartTime));
    }

    public bool IsCompleted
    {
        get { using (_lock.EnterScope()) { return _isCompleted; } }
    }

    public void Mark(string milestone)
    {
        // The time is sampled before taking the lock, so lock contention does not add to the
        // recorded offset.
        double sinceStart = (_timeProvider.GetUtcNow() - _processStartTime).TotalMilliseconds;
        using (_lock.EnterScope())
        {
            // Only the first mark of a name is kept, and nothing is added once the timeline is
            // completed.
            if (_isCompleted || _milestones.Exists(m => m.Name == milestone))
            {
                return;
            }

            _milestones.Add(new StartupMilestone(milestone, sinceStart));
        }

        // The ETW event is written outside the lock, and only for milestones that were actually
        // stored.
        PerfEventSource.Log.Milestone(milestone, sinceStart);
    }

    public void RecordUiThreadStall(TimeSpan latency)
    {
        // The comparison is strict, so a latency of exactly 50 ms is not counted but 51 ms is.
        if (latency <= UiThreadStallThreshold)
        {
            return;
        }

        using (_lock.EnterScope())
        {
            if (_isCompleted)
            {
                return;
            }

            _uiThreadStallCount++;
            if (latency > _maxUiThreadStall)
            {
                _maxUiThreadStall = latency;
            }
        }
    }

    /// <summary>
    /// Marks the end of the timeline and logs a concise diagnostic summary.
    /// Returns null when the timeline was already completed, so milestones
    /// recorded after completion (e.g. clicked events buffered for an action
    /// that never launches) are ignored and the summary is emitted exactly once.
    /// </summary>
    public StartupTimelineSummary? Complete(string outcome)
    {
        // This runs before the completed check, so the first call adds a Completed milestone to
        // the summary. On later calls it does nothing because the flag is already set.
        Mark("Completed");

        StartupTimelineSummary summary;
        using (_lock.EnterScope())
        {
            if (_isCompleted)
            {
                return null;
            }

            _isCompleted = true;
            // ToArray copies the milestones, so the returned summary does not share the
            // lock-protected list.
            summary = new StartupTimelineSummary(
                outcome,
                _milestones.ToArray(),
                _uiThreadStallCount,
                _maxUiThreadStall.TotalMilliseconds);
        }

        Logger.Log.LoggerFactory.CreateLogger<StartupTimeline>().LogInformation(
            "Startup timeline ({Outcome}): {Milestones}; UI thread stalls over {StallThresholdMs} ms: {StallCount}, max {MaxStallMs} ms",
            summary.Outcome,
            summary.FormatMilestones(),
            UiThreadStallThreshold.TotalMilliseconds,
            summary.UiThreadStallCount,
            Math.Round(summary.MaxUiThreadStallMs));

        return summary;
    }
}
