namespace Obvoto.BaseClasses.Core.Update;

/// <summary>
/// A failed check has its own value, distinct from UpToDate.
/// </summary>
public enum UpdateCheckOutcome
{
    UpToDate, // No update available
    UpdateAvailable, // An update is available, but not yet confirmed by the sparkle framework
    Error // Failed to test for an update
}
