namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>Provides the core Elite Tools³ entitlement service for the core app and any interested hybrid plugins.</summary>
public interface IFeatureEntitlementService
{
    /// <summary>Returns the calculated state that takes account of all entitlement sources.</summary>
    EntitlementState GetState(string featureId);

    /// <summary>
    /// Indicates if any sources have been associated with this service.
    /// If this service has no sources you should call `RefreshAsync`.
    /// </summary>
    bool HasSources { get; }

    /// <summary>Indicates if the specific app environment variable is set, which causes the product to be unlocked.</summary>
    bool IsFreeTierForced { get; }

    /// <summary>Event that indicates that a state for a feature has changed.</summary>
    event EventHandler<IFeatureEntitlementService, EntitlementChangedEventArgs> StateChanged;

    /// <summary>
    /// Attempts to update all sources and refresh the internal service state in the case
    /// the properties are out of date. This likely won't immediately update the state.
    /// </summary>
    Task RefreshAsync(CancellationToken cancellationToken);
}
