using System;
using System.Diagnostics;
using System.Threading;
using Obvoto.BaseClasses.Core.Logger;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services.Diagnostics;

/// <summary>
/// Records how long each phase of application startup takes, using <see cref="Stopwatch"/>
/// timestamps taken when a phase begins and when it ends.
/// </summary>
/// <remarks>
/// All members are safe to call from any thread.
/// </remarks>
internal static class StartupTimeline
{
    private static readonly DateTime ProcessStartUtc = GetProcessStartUtc();
    /// <summary>
    /// The logger is created lazily so that touching the class before the logger factory is set up
    /// does not fail.
    /// </summary>
    private static readonly Lazy<ILogger> Log = new(() => Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger("StartupTimeline"));
    private static string? _currentPhase;
    private static int _firstFrameLogged;

    /// <summary>
    /// The phase most recently entered via <see cref="Phase"/> that has not completed yet, or
    /// <c>null</c> when no phase scope is currently active.
    /// </summary>
    public static string? CurrentPhase => Volatile.Read(ref _currentPhase);

    /// <summary>
    /// Milliseconds elapsed since the process started.
    /// </summary>
    public static long MillisecondsSinceProcessStart =>
        (long)(DateTime.UtcNow - ProcessStartUtc).TotalMilliseconds;

    /// <summary>
    /// Begins timing the named phase. Dispose the returned scope to record how long the phase took.
    /// </summary>
    public static PhaseScope Phase(string name) => new(name);

    /// <summary>
    /// Records a milestone that has no duration of its own.
    /// </summary>
    public static void Mark(string name) =>
        Log.Value.LogInformation(
            "Startup: {Mark} at {SinceProcessStartMs} ms after process start",
            name,
            MillisecondsSinceProcessStart);

    /// <summary>
    /// Records the first frame the main window renders. Further calls are ignored.
    /// </summary>
    public static void MarkFirstFrame()
    {
        // Exchange makes the first caller the only one to log, even when several threads race. The
        // flag is never reset, so later frames are ignored.
        if (Interlocked.Exchange(ref _firstFrameLogged, 1) == 0)
        {
            Mark("First main window frame rendered");
        }
    }

    private static DateTime GetProcessStartUtc()
    {
        try
        {
            using var process = Process.GetCurrentProcess();
            // The start time is local time, so it is converted to UTC to match DateTime.UtcNow in
            // MillisecondsSinceProcessStart.
            return process.StartTime.ToUniversalTime();
        }
        catch (Exception)
        {
            // Reading the process start time can fail; fall back to "now".
            return DateTime.UtcNow;
        }
    }

    /// <summary>
    /// Scopes a single startup phase; disposing it logs how long the phase took. Nested scopes are
    /// fine — the current-phase marker is restored to whatever it was before this phase began.
    /// </summary>
    public readonly struct PhaseScope : IDisposable
    {
        private readonly string _name;
        private readonly string? _previousPhase;
        private readonly long _startTimestamp;

        /// <summary>
        /// A default PhaseScope skips this constructor, so disposing one logs a null name and
        /// restores the marker to null.
        /// </summary>
        public PhaseScope(string name)
        {
            _name = name;
            // Swapping in the new name and keeping the old one in a single atomic step lets
            // Dispose put back the enclosing phase, so nested scopes unwind in order. Overlapping
            // scopes on different threads can leave the marker on the wrong phase.
            _previousPhase = Interlocked.Exchange(ref _currentPhase, name);
            _startTimestamp = Stopwatch.GetTimestamp();
        }

        public void Dispose()
        {
            // Stopwatch timestamps are monotonic, so the duration is unaffected by changes to the
            // wall clock. Process-relative times use DateTime instead.
            var elapsed = Stopwatch.GetElapsedTime(_startTimestamp);
            // The outer phase is restored only after the elapsed time is read, so logging does not
            // count toward the phase's duration.
            Volatile.Write(ref _currentPhase, _previousPhase);

            Log.Value.LogInformation(
                "Startup: {Phase} took {DurationMs} ms (done at {SinceProcessStartMs} ms after process start)",
                _name,
                (long)elapsed.TotalMilliseconds,
                MillisecondsSinceProcessStart);
        }
    }
}
