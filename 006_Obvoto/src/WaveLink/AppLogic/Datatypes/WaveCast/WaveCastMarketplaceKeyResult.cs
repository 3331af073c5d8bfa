namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// The outcome of asking Wave Cast for the License Key of a dashboard marketplace
/// plugin for an already-signed-in install.
/// </summary>
/// <remarks>
/// <para>
/// The negative cases are values rather than exceptions because every one of them is
/// an ordinary, expected answer (the addon simply is not unlocked), so they are
/// branched on rather than caught. <see cref="ToString"/> reports only the outcome;
/// the key itself is never printed.
/// </para>
/// </remarks>
public sealed class WaveCastMarketplaceKeyResult
{
    /// <summary>
    /// Private so that every instance comes from Found or one of the shared static results, which
    /// keeps a key present only alongside the Found outcome.
    /// </summary>
    private WaveCastMarketplaceKeyResult(WaveCastMarketplaceKeyOutcome outcome, string? licenseKey)
    {
        // Outcome and key are set together and never change afterwards, so the shared static
        // instances can be handed out to every caller.
        this.Outcome = outcome;
        this.LicenseKey = licenseKey;
    }

    /// <summary>
    /// The addon is unlocked. <see cref="LicenseKey"/> is populated.
    /// </summary>
    public static WaveCastMarketplaceKeyResult Found(string licenseKey)
    {
        // A null, empty or whitespace key is rejected here, so a Found result always carries a
        // usable key.
        ArgumentException.ThrowIfNullOrWhiteSpace(licenseKey);
        return new WaveCastMarketplaceKeyResult(WaveCastMarketplaceKeyOutcome.Key, licenseKey);
    }

    /// <summary>
    /// The addon is known to the gateway but not unlocked for this install.
    /// </summary>
    public static WaveCastMarketplaceKeyResult NotFound { get; } =
        new(WaveCastMarketplaceKeyOutcome.NoLicenseForAccount, null);

    /// <summary>
    /// The addon id is one the gateway does not know, or the signed-in session has
    /// nothing to ask with. There is nothing to retry on the user's behalf.
    /// </summary>
    public static WaveCastMarketplaceKeyResult NotConfigured { get; } =
        new(WaveCastMarketplaceKeyOutcome.NotAvailable, null);

    /// <summary>
    /// There is no signed-in session to ask under, so the entitlement was not
    /// looked up.
    /// </summary>
    public static WaveCastMarketplaceKeyResult SignedOut { get; } =
        new(WaveCastMarketplaceKeyOutcome.NeedsSignIn, null);

    /// <summary>
    /// The gateway rejected the session.
    /// </summary>
    public static WaveCastMarketplaceKeyResult SessionExpired { get; } =
        new(WaveCastMarketplaceKeyOutcome.SessionExpired, null);

    /// <summary>
    /// The gateway could not be reached or returned something unreadable.
    /// </summary>
    public static WaveCastMarketplaceKeyResult Unavailable { get; } =
        new(WaveCastMarketplaceKeyOutcome.Unavailable, null);

    /// <summary>
    /// What Wave Cast made of the request.
    /// </summary>
    public WaveCastMarketplaceKeyOutcome Outcome { get; }

    /// <summary>
    /// The addon's License Key, present only when
    /// <see cref="Outcome"/> is <see cref="WaveCastMarketplaceKeyOutcome.Key"/>.
    /// </summary>
    public string? LicenseKey { get; }

    /// <summary>
    /// Prints only the outcome, so logging or debugger display of a result never includes the key.
    /// </summary>
    public override string ToString() =>
        $"{nameof(WaveCastMarketplaceKeyResult)} {{ {nameof(this.Outcome)} = {this.Outcome} }}";
}
