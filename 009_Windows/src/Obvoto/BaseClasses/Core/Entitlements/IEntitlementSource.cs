namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// Provides the current <see cref="EntitlementState"/> for independent sources of funding.
/// This allows abstraction and independence from a specific brand of monization system such as Paddle.
/// Implementations can poll an entitlement system or listen for some type of context callback system.
/// This can be implemented by the core app or by as a plugin extension.
/// </summary>
/// <remarks>Previously known as `IMonetizationCheck`.</remarks>
public interface IEntitlementSource
{
    /// <summary>Gets the state of the required entitlement for the supplied product ID.</summary>
    /// <param name="featureId">
    /// The Obvoto-wide unique product ID featureId, this will data-mapped onto a specific source product ID.
    /// Generally, this is like "Deck_Engine_Elite_Tools" for the core app, but can also extend to plugins.
    /// </param>
    EntitlementState GetState(string featureId);

    /// <summary>
    /// Indicates the current state of one product has changed.
    /// The core entitlement service might subscribe to this to refresh its state.
    /// </summary>
    event EventHandler<IEntitlementSource, EntitlementChangedEventArgs> StateChanged;

    /// <summary>
    /// Indicate to the source its possible the data might have become stale, it will perform its own check if required.
    /// </summary>
    /// <param name="cancellationToken">If supplied, the source will attempt to cancel this the operation gracefully.</param>
    Task RefreshAsync(CancellationToken cancellationToken);
}
