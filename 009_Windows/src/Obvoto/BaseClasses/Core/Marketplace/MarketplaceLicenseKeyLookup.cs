namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
/// Outcome of asking the Marketplace for the license key of a Marketplace item.
/// </summary>
public sealed class MarketplaceLicenseKeyLookup
{
    /// <summary>
    /// Private so that only the factory and the three shared instances can build a lookup; this
    /// keeps a key present exactly when the outcome is Found.
    /// </summary>
    private MarketplaceLicenseKeyLookup(MarketplaceLicenseKeyOutcome outcome, string? licenseKey)
    {
        this.Outcome = outcome;
        this.LicenseKey = licenseKey;
    }

    /// <summary>The user owns the item; carries the license key the server recorded for the purchase.</summary>
    public static MarketplaceLicenseKeyLookup Found(string licenseKey)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(licenseKey);
        return new MarketplaceLicenseKeyLookup(MarketplaceLicenseKeyOutcome.Found, licenseKey);
    }

    /// <summary>Not signed in to the Marketplace, or there is no Marketplace user id to query.</summary>
    public static MarketplaceLicenseKeyLookup NoSession { get; } = new(MarketplaceLicenseKeyOutcome.NoSession, null);

    /// <summary>The Marketplace rejected the session; signing in with a fresh token may succeed.</summary>
    public static MarketplaceLicenseKeyLookup Unauthorized { get; } = new(MarketplaceLicenseKeyOutcome.Unauthorized, null);

    /// <summary>The user is logged in but does not own the item (server answers 404).</summary>
    public static MarketplaceLicenseKeyLookup NotFound { get; } = new(MarketplaceLicenseKeyOutcome.NotFound, null);

    /// <summary>
    /// Callers should branch on this rather than on LicenseKey being null, since three outcomes
    /// carry no key.
    /// </summary>
    public MarketplaceLicenseKeyOutcome Outcome { get; }

    public string? LicenseKey { get; }

    /// <summary>
    /// Prints only the outcome so that logging a lookup never writes the license key.
    /// </summary>
    public override string ToString() => $"{nameof(MarketplaceLicenseKeyLookup)} {{ {nameof(this.Outcome)} = {this.Outcome} }}";
}
