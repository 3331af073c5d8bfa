namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// The foreground-time portion of the yearly statistics: the application starts, and the foreground time by
/// day and by hour-of-week minute.
/// </summary>
public sealed partial class YearlyStatisticsRecorder
{
    /// <summary>
    /// All three conditions must hold for time to count.
    /// </summary>
    private bool IsForeground => _isMainWindowActive && !_isSessionLocked && !_isSystemSuspended;

    /// <summary>
    /// Counts an application start — an ordinary one or an automatic one at login — once per process. A later
    /// call counts nothing.
    /// </summary>
    public void AppStarted(bool isAutostart)
    {
        Run(nameof(AppStarted), now =>
        {
            if (_isStartCounted)
            {
                return;
            }
            // Set before the year lookup, so a start that finds no year is dropped, not retried
            // later.
            _isStartCounted = true;
            System.DateOnly date = LocalDate(now.Utc);
            YearlyStatistics? statistics = Year(date.Year, now.Utc);
            if (statistics == null)
            {
                return;
            }
            DayStatistics day = statistics.Day(date);
            if (isAutostart)
            {
                day.Autostarts++;
            }
            else
            {
                day.Starts++;
            }
        });
    }

    /// <summary>Changes whether the main window is active, committing the time counted so far in between.</summary>
    public void MainWindowActivationChanged(bool isActive)
    {
        Run(nameof(MainWindowActivationChanged), now =>
        {
            // Read before the change, so UpdateForeground can see whether the state moved.
            bool wasForeground = IsForeground;
            _isMainWindowActive = isActive;
            UpdateForeground(wasForeground, now);
        });
    }

    /// <summary>Changes whether the session is locked, committing the time counted so far in between.</summary>
    public void SessionLockChanged(bool isLocked)
    {
        Run(nameof(SessionLockChanged), now =>
        {
            bool wasForeground = IsForeground;
            _isSessionLocked = isLocked;
            UpdateForeground(wasForeground, now);
        });
    }

    /// <summary>Changes whether the system is suspended, committing the time counted so far in between.</summary>
    public void SystemSuspendChanged(bool isSuspended)
    {
        Run(nameof(SystemSuspendChanged), now =>
        {
            bool wasForeground = IsForeground;
            _isSystemSuspended = isSuspended;
            UpdateForeground(wasForeground, now);
        });
    }

    /// <summary>
    /// Restarts the foreground stretch when the state begins, and commits its time up to the moment when it
    /// ends, split by local date.
    /// </summary>
    private void UpdateForeground(bool wasForeground, Now now)
    {
        bool isForeground = IsForeground;
        if (isForeground == wasForeground)
        {
            // Repeating the same state does nothing and leaves the open stretch running.
            return;
        }
        if (isForeground)
        {
            // Only marks the start; the time is written when the stretch ends or at a save.
            _foregroundStartTimestamp = now.Timestamp;
        }
        else
        {
            CommitForeground(now);
        }
        // The preview stretches count only while the application is in the foreground.
        foreach (PreviewStretch stretch in _previewStretches)
        {
            // Runs after the foreground time is committed, opening or closing each preview span to
            // match.
            UpdatePreviewCounting(stretch, now);
        }
    }

    private void CommitForeground(Now now)
    {
        System.TimeSpan elapsed = _time.GetElapsedTime(_foregroundStartTimestamp, now.Timestamp);
        // Moved to now, so a checkpoint during a save and the later end do not count the same time
        // twice.
        _foregroundStartTimestamp = now.Timestamp;
        if (elapsed <= System.TimeSpan.Zero)
        {
            return;
        }
        System.DateTimeOffset end = now.Utc;
        // The span is placed by counting back from now on the wall clock, split at local midnight
        // below.
        System.DateTimeOffset start = end - elapsed;

        foreach (DayPart part in Split(start, end))
        {
            if (part.Seconds <= 0)
            {
                continue;
            }
            YearlyStatistics? statistics = Year(part.Date.Year, part.Start);
            if (statistics != null)
            {
                statistics.Day(part.Date).ForegroundSec += part.Seconds;
            }
        }
        AddGridMinutes(_activeCoverage, statistics => statistics.ActiveMinByHourOfWeek, start, end);
    }
}
