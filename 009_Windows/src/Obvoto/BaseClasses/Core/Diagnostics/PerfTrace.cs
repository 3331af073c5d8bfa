using System.Diagnostics;

namespace Obvoto.BaseClasses.Core.Diagnostics;

/// <summary>
/// Named performance scopes for ETW/WPR capture (<c>wpr -start perf/CPU.GC</c>).
/// The scope is a no-op struct when no listener is attached, and EventSource's
/// own listener filtering (e.g. <c>--filters=Microsoft-Windows-DotNETRuntime</c>)
/// is honoured for free.
/// </summary>
public static class PerfTrace
{
    public static bool IsEnabled => PerfEventSource.Log.IsEnabled();

    /// <summary>
    /// Enabled state is checked only here, so a scope opened while disabled never emits a stop,
    /// even if a listener attaches before Dispose.
    /// </summary>
    public static PerfScope Scope(string name) =>
        IsEnabled ? new PerfScope(name) : default;
}

public readonly struct PerfScope : IDisposable
{
    private readonly string? _name;
    private readonly long _startTimestamp;

    internal PerfScope(string name)
    {
        _name = name;
        _startTimestamp = Stopwatch.GetTimestamp();
        PerfEventSource.Log.ScopeStart(name);
    }

    public void Dispose()
    {
        // A default scope has a null name, so disposing it writes nothing.
        if (_name is { } name)
        {
            PerfEventSource.Log.ScopeStop(name,
                Stopwatch.GetElapsedTime(_startTimestamp).TotalMilliseconds);
        }
    }
}
