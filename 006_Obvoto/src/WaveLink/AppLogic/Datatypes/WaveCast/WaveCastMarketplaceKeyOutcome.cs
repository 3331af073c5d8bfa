namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Result of probing for the standalone app's marketplace key.
/// </summary>
public enum WaveCastMarketplaceKeyOutcome
{
    /// <summary>
    /// Key is the only outcome that yields a key.
    /// </summary>
    Key,
    NoLicenseForAccount,
    NotAvailable,
    NeedsSignIn,
    SessionExpired,
    Unavailable
}
