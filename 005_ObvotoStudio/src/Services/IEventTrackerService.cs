using Obvoto.EventTracking;

namespace Obvoto.Studio.Services;

/// <summary>
/// Provides a centralized access point for event tracking within the application.
/// This interface defines the contract for the <see cref="EventTrackerService"/> singleton.
///
/// IMPORTANT: do not instantiate or use other event tracking instances within
/// this codebase as interface is subject to change.
/// </summary>
internal interface IEventTrackerService
{
    /// <summary>
    /// Gets the event data factory for creating event tracking data.
    /// </summary>
    EventDataFactory EventDataFactory { get; }

    /// <summary>
    /// Releases resources used by the tracker service.
    /// </summary>
    void Dispose();

    /// <summary>
    /// Provide event tracking to the manager.
    /// </summary>
    void TrackEvent(TrackingData trackingData);
}
