/*
 * Answers per-feature license questions by looking up the feature's Marketplace variant and asking
 * the Marketplace ownership service whether the signed-in account owns it. Each lookup runs under
 * a ten second limit that also follows the caller's token. An owning result carries the access end
 * time from the ownership item, and every not-owning answer reuses one of two static instances.
 * The constructor subscribes to the user manager's login status changes and forwards each one as
 * EntitlementsChanged, and Dispose removes that subscription.
 */
using System;
using Obvoto.BaseClasses.Core.Marketplace;
using Microsoft.Extensions.Logging;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// <see cref="ILicenseEntitlementClient"/> over Marketplace ownership: a feature is owned when the
/// signed-in account owns the feature's Marketplace variant. Signing in or out raises
/// <see cref="ILicenseEntitlementClient.EntitlementsChanged"/>.
/// </summary>
public sealed class MarketplaceLicenseEntitlementClient : ILicenseEntitlementClient, IDisposable
{
    /// <summary>
    /// Upper bound for one ownership lookup, applied on top of whatever the caller's token allows.
    /// </summary>
    internal static readonly TimeSpan _requestTimeout = TimeSpan.FromSeconds(10);

    /// <summary>
    /// Shared for every not-owning answer, so those paths build no new entitlement.
    /// </summary>
    private static readonly LicenseEntitlement _notOwned = new(LicenseCheckOutcome.NotOwned, null);
    private static readonly LicenseEntitlement _noSession = new(LicenseCheckOutcome.NoSession, null);

    private readonly IBasicMarketplace _marketplace;
    private readonly IFeatureProductProvider _products;
    private readonly ILogger<MarketplaceLicenseEntitlementClient> _log;

    public MarketplaceLicenseEntitlementClient(
        IBasicMarketplace marketplace,
        IFeatureProductProvider products,
        ILogger<MarketplaceLicenseEntitlementClient> log)
    {
        _marketplace = marketplace;
        _products = products;
        _log = log;
        _marketplace.Users.LoginStatusChanged += OnLoginStatusChanged;
    }

    public event EventHandler<ILicenseEntitlementClient, EventArgs>? EntitlementsChanged;

    public async Task<LicenseEntitlement> GetEntitlementAsync(string featureId, CancellationToken cancellationToken)
    {
        string? variantId = _products.GetVariantId(featureId);
        // A feature with no variant is answered without contacting the Marketplace at all.
        if (variantId is null)
        {
            _log.LogDebug("{FeatureId} has no Marketplace variant; not owned", featureId);
            return _notOwned;
        }

        using CancellationTokenSource timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        // The linked source is cancelled when the caller's token is, or after ten seconds,
        // whichever comes first.
        timeout.CancelAfter(_requestTimeout);

        MarketplaceOwnershipLookup lookup = await _marketplace.Ownership.GetOwnershipAsync(variantId, timeout.Token);

        switch (lookup.Outcome)
        {
            case MarketplaceOwnershipOutcome.NoSession:
                _log.LogInformation("No Marketplace session; {FeatureId} treated as not owned", featureId);
                return _noSession;
            // A rejected session gets the same NoSession outcome as no session, so only this
            // warning tells the two apart.
            case MarketplaceOwnershipOutcome.Unauthorized:
                _log.LogWarning("Marketplace rejected the session; {FeatureId} treated as not owned until the user signs in again", featureId);
                return _noSession;
            default:
                // Any other outcome counts as owned only when an item came back and it grants
                // access; a null item falls to not owned.
                LicenseEntitlement result = lookup.Item is { GrantsAccess: true }
                    ? new LicenseEntitlement(LicenseCheckOutcome.Owned, lookup.Item.AccessEndsAt)
                    : _notOwned;
                _log.LogInformation("Entitlement for {FeatureId}: {Outcome}, active={IsActive} expires={ExpiresAt}",
                    featureId, lookup.Outcome, result.IsActive, result.ExpiresAtUtc);
                return result;
        }
    }

    public void Dispose()
    {
        _marketplace.Users.LoginStatusChanged -= OnLoginStatusChanged;
    }

    /// <summary>Signing in or out can change what the account owns.</summary>
    private void OnLoginStatusChanged(object? sender, bool isLoggedIn)
        => EntitlementsChanged?.Invoke(this, EventArgs.Empty);
}
