namespace Obvoto.BaseClasses.Core.Diagnostics;

/// <summary>Records the milestones of the application's start and the UI thread stalls during it.</summary>
public interface IStartupTimeline
{
    /// <summary>Whether <see cref="Complete"/> was called.</summary>
    bool IsCompleted { get; }

    /// <summary>Records that the start reached <paramref name="milestone"/> now.</summary>
    void Mark(string milestone);

    /// <summary>Records a UI thread stall of <paramref name="latency"/>.</summary>
    void RecordUiThreadStall(TimeSpan latency);

    /// <summary>Ends the timeline with <paramref name="outcome"/> and returns its summary; null when it was already complete.</summary>
    StartupTimelineSummary? Complete(string outcome);
}
