using System;
using Obvoto.EventTracking;

namespace Obvoto.Studio.Common.Services;

public interface IEventTrackerService : IDisposable
{
    /// <summary>
    /// Builds the TrackingData that is then passed to TrackEvent.
    /// </summary>
    EventDataFactory EventDataFactory { get; }

    /// <summary>
    /// Sends a pre-built TrackingData payload to the event tracking pipeline.
    /// </summary>
    void TrackEvent(TrackingData trackingData);
}
