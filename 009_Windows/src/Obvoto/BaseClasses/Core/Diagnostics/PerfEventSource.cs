using System.Diagnostics.Tracing;

namespace Obvoto.BaseClasses.Core.Diagnostics;

/// <summary>
/// ETW provider that emits performance scopes for WPR/WPA capture.
///
/// Disabled providers cost a single integer compare per logical site
/// (<see cref="EventSource.IsEnabled()"/>), so the instrumentation can stay
/// compiled into release builds. Capture with
/// <c>wpr -start perf/CPUBasic -filemode</c> then read the <c>Obvoto-App-Performance</c>
/// events in the resulting trace via <c>xperf -i trace.etl -o out.txt -a dumper</c>.
/// </summary>
[EventSource(Name = "Obvoto-App-Performance")]
public sealed class PerfEventSource : EventSource
{
    /// <summary>
    /// Single shared instance; every call site writes through it.
    /// </summary>
    public static readonly PerfEventSource Log = new();

    public static class Tasks
    {
        /// <summary>
        /// Events 1 and 2 share this task so their Start and Stop opcodes pair them into one scope.
        /// </summary>
        public const EventTask Scope = (EventTask)1;
    }

    private PerfEventSource()
    {
    }

    /// <summary>
    /// Invoked on the thread issuing the enable/disable command. Listener code
    /// must tolerate that thread running arbitrary user code.
    /// </summary>
    public event EventHandler? EnabledChanged;

    [Event(1, Task = Tasks.Scope, Level = EventLevel.Informational, Opcode = EventOpcode.Start)]
    public void ScopeStart(string name) => WriteEvent(1, name);

    [Event(2, Task = Tasks.Scope, Level = EventLevel.Informational, Opcode = EventOpcode.Stop)]
    public void ScopeStop(string name, double durationMs)
    {
        // EventSource has no WriteEvent overload taking a double, so this call packs its arguments
        // into an object array; the check skips that allocation when disabled.
        if (IsEnabled())
        {
            WriteEvent(2, name, durationMs);
        }
    }

    [Event(3, Level = EventLevel.Informational)]
    public void Milestone(string name, double sinceProcessStartMs)
    {
        if (IsEnabled())
        {
            WriteEvent(3, name, sinceProcessStartMs);
        }
    }

    [Event(4, Level = EventLevel.Warning)]
    public void UiThreadStall(double latencyMs)
    {
        if (IsEnabled())
        {
            WriteEvent(4, latencyMs);
        }
    }

    protected override void OnEventCommand(EventCommandEventArgs command)
    {
        // Raised for every command, including disable, so handlers should re-read IsEnabled.
        EnabledChanged?.Invoke(this, EventArgs.Empty);
    }
}
