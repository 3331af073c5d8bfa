namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// Provides a basic mechanism to launch an upgrade with the Marketplace app using a known upgrade URL syntax.
/// This is done using a launch pad service to reliably move an app from one state to another.
/// </summary>
/// <remarks>Previously this was part of `IMonetizationCheck`, it's been split into two smaller interfaces.</remarks>
public interface IEntitlementUpgradeLauncher
{
    /// <summary>
    /// Sends the request to the LPT service to launch the Marketplace upgrade flow page.
    /// The user has to be logged in for this to work, or the paywall screen will open.
    /// In the unlikely event an account is not linked to a device, an error will return.
    /// </summary>
    /// <remarks>The tile level upgrade will only work if a price is supplied.</remarks>
    Task LaunchUpgradeAsync(string featureId);

    /// <summary>Convenience method to launch the relevant physical store page of the current Marketplace country's website.</summary>
    Task LaunchHardwareStoreAsync(string featureId);

    /// <summary>Event to tell us when a new entitlement has started from the UI (like the user bought a license).</summary>
    event EventHandler<IEntitlementUpgradeLauncher, string> UpgradeLaunched;
}
