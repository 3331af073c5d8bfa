namespace Obvoto.Studio.Common.Services.Tracking;

/// <summary>
/// A service that counts app-usage events and reports them as one summary event.
/// </summary>
public interface IUsageSummarySource
{
  /// <summary>Sends a summary event for the tallies in the current window.</summary>
  void SendSummary(IEventTrackerService eventTracker);
}

/// <summary>A usage summary's tallies, which can report whether anything was recorded.</summary>
public interface IUsageTotals
{
  /// <summary>
  /// True when nothing was recorded in the window.
  /// </summary>
  bool IsEmpty { get; }
}
