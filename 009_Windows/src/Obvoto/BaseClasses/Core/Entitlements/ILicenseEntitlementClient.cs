namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// Licenses are core to the Elite Tools system. A license is associated with a user account. The core app has a license to use.
/// We check the state of the entitlement for the account and product combination, which takes into account other factors as well.
/// This service can be used by plugins as well, a good example being Stream Deck Plus.
/// </summary>
public interface ILicenseEntitlementClient
{
    /// <summary>
    /// Refreshes the user's account to check for any new products and the entitlement thereof.
    /// Even if the current access is claiming they don't have a Stream Deck+ license, download any new tokens.
    /// The session should be refreshed as well if the access token has expired.
    /// </summary>
    /// <param name="featureId">
    /// A string value that represents the Marketplace product ID.
    /// This will be a Universally Unique ID, like `com.obvoto.sdplus.elitetools`
    /// </param>
    /// <param name="cancellationToken">An optional token allowing the call to be cancelled.</param>
    Task<LicenseEntitlement> GetEntitlementAsync(string featureId, CancellationToken cancellationToken);

    /// <summary>
    /// Indicates there's a change in the user's account licenses either from an external refresh,
    /// or most likely a license purchase. If the app has a UI it should update the visibly of some components.
    /// </summary>
    event EventHandler<ILicenseEntitlementClient, EventArgs> EntitlementsChanged;
}
