/*
 * Maps Marketplace ownership and licence-key lookups for the configured variant onto WaveCast
 * status and key results, and relays the Marketplace sign-in event. Both lookups first resolve the
 * variant for the current environment and stop early when there is none.
 */
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// Asks the Marketplace whether the signed-in account owns the Wave Cast licence and fetches its
/// key. The key still goes through the engine's own validation; nothing here grants a licence.
/// </summary>
internal sealed class WaveCastMarketplaceLicensing : IWaveCastMarketplaceLicensing, IDisposable
{
    private readonly IBasicMarketplace _marketplace;

    public WaveCastMarketplaceLicensing(IBasicMarketplace marketplace)
    {
        _marketplace = marketplace;
        _marketplace.Users.LoginStatusChanged += OnLoginStatusChanged;
    }

    public bool HasProduct => VariantId is not null;

    public string SignedInUserName => _marketplace.Users.UserName;

    public event EventHandler<bool>? SignInStateChanged;

    /// <summary>
    /// Resolved from the Marketplace environment on every read, so HasProduct and both lookups
    /// follow the current environment.
    /// </summary>
    private string? VariantId => WaveCastMarketplaceProduct.VariantIdFor(_marketplace.Service.Environment);

    public async Task<WaveCastMarketplaceStatus> GetStatusAsync(CancellationToken cancellationToken)
    {
        if (VariantId is not { } variantId)
        {
            return WaveCastMarketplaceStatus.Unavailable;
        }

        // Signed-out users get SignedOut without a network call. An HttpRequestException from the
        // ownership lookup is not caught in this method and reaches the caller.
        if (!_marketplace.Users.IsLogged())
        {
            return WaveCastMarketplaceStatus.SignedOut;
        }

        var ownership = await _marketplace.Ownership.GetOwnershipAsync(variantId, cancellationToken);
        // Found alone is not enough: without GrantsAccess, and for any outcome not listed, the
        // result is SignedInWithoutLicense.
        return ownership.Outcome switch
        {
            MarketplaceOwnershipOutcome.NoSession => WaveCastMarketplaceStatus.SignedOut,
            MarketplaceOwnershipOutcome.Unauthorized => WaveCastMarketplaceStatus.SessionExpired,
            MarketplaceOwnershipOutcome.Found when ownership.GrantsAccess => WaveCastMarketplaceStatus.Available,
            _ => WaveCastMarketplaceStatus.SignedInWithoutLicense,
        };
    }

    public async Task<WaveCastMarketplaceKeyResult> GetLicenseKeyAsync(CancellationToken cancellationToken)
    {
        if (VariantId is not { } variantId)
        {
            return WaveCastMarketplaceKeyResult.NotConfigured;
        }

        // No sign-in check comes before this lookup; a missing session is read from the NoSession
        // outcome instead.
        MarketplaceLicenseKeyLookup lookup;
        try
        {
            lookup = await _marketplace.LicenseKeys.GetLicenseKeyAsync(variantId, cancellationToken);
        }
        catch (HttpRequestException)
        {
            // Only HttpRequestException becomes Unavailable; cancellation and other exceptions
            // propagate.
            return WaveCastMarketplaceKeyResult.Unavailable;
        }

        // Found relies on LicenseKey being set; every unlisted outcome becomes NotFound.
        return lookup.Outcome switch
        {
            MarketplaceLicenseKeyOutcome.Found => WaveCastMarketplaceKeyResult.Found(lookup.LicenseKey!),
            MarketplaceLicenseKeyOutcome.NoSession => WaveCastMarketplaceKeyResult.SignedOut,
            MarketplaceLicenseKeyOutcome.Unauthorized => WaveCastMarketplaceKeyResult.SessionExpired,
            _ => WaveCastMarketplaceKeyResult.NotFound,
        };
    }

    private void OnLoginStatusChanged(object? sender, bool isSignedIn) => SignInStateChanged?.Invoke(this, isSignedIn);

    public void Dispose() => _marketplace.Users.LoginStatusChanged -= OnLoginStatusChanged;
}
