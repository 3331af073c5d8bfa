using System.Diagnostics;
using System.Threading;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services.Diagnostics;

/// <summary>
/// Timing instrumentation for app startup. Every phase is logged with its duration
/// and the time elapsed since process launch when it finished.
/// </summary>
internal static class StartupPhases
{
    /// <summary>Process start time, used for the "ms since process launch" value on every log line.</summary>
    private static readonly DateTime ProcessStartUtc = GetProcessStartUtc();

    /// <summary>
    /// Name of the phase currently in progress (null outside startup). Updated by
    /// <see cref="Phase"/>.
    /// </summary>
    private static string? _currentPhase;

    /// <summary>
    /// The volatile read pairs with the writes in PhaseScope, so other threads see the most
    /// recently published phase name.
    /// </summary>
    public static string? CurrentPhase => Volatile.Read(ref _currentPhase);

    /// <summary>
    /// Wraps a startup phase; dispose it when the phase finishes. Logs the duration.
    /// Also publishes the phase name via <see cref="CurrentPhase"/> while the phase runs.
    /// </summary>
    public static PhaseScope Phase(string name) => new(name);

    /// <summary>
    /// Each scope restores the name it replaced. Nested scopes must therefore be disposed in
    /// reverse order of creation, or a phase that already ended is published again.
    /// </summary>
    public readonly struct PhaseScope : IDisposable
    {
        public PhaseScope(string name)
        {
            _name = name;
            // Publish the phase name before starting the stopwatch so other threads
            // see the correct phase while we're in it.
            _previousPhase = Interlocked.Exchange(ref _currentPhase, name);
            _startTimestamp = Stopwatch.GetTimestamp();
        }

        public void Dispose()
        {
            // The elapsed time is taken first, so restoring the phase and logging are not counted
            // in the duration.
            var elapsed = Stopwatch.GetElapsedTime(_startTimestamp);

            // Restore the parent phase (nested scopes) before logging so the log
            // entry itself isn’t tagged with the phase that just ended.
            Volatile.Write(ref _currentPhase, _previousPhase);

            Log.Value.LogInformation(
                "Startup: {Phase} took {DurationMs} ms (done at {SinceProcessStartMs} ms after process start)",
                _name,
                (long)elapsed.TotalMilliseconds,
                MillisecondsSinceProcessStart);
        }

        private readonly string _name;
        private readonly string? _previousPhase;
        private readonly long _startTimestamp;
    }

    /// <summary>
    /// This is a wall-clock difference. If the process start time could not be read, it counts from
    /// when this type was initialized.
    /// </summary>
    private static long MillisecondsSinceProcessStart =>
        (long)(DateTime.UtcNow - ProcessStartUtc).TotalMilliseconds;

    private static DateTime GetProcessStartUtc()
    {
        try
        {
            using var process = Process.GetCurrentProcess();
            var startTime = process.StartTime;

            // StartTime is local time, so it is converted before being subtracted from
            // DateTime.UtcNow.
            return startTime.ToUniversalTime();
        }
        catch (Exception)
        {
            // Process objects can be inaccessible in some contexts.
            // Fall back to "now" so startup timing still logs relative deltas.
            return DateTime.UtcNow;
        }
    }

    /// <summary>
    /// The logger is created on the first Dispose, so opening a phase never touches the logger
    /// factory.
    /// </summary>
    private static readonly Lazy<ILogger> Log =
        new(() => global::Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger("StartupPhases"));
}
