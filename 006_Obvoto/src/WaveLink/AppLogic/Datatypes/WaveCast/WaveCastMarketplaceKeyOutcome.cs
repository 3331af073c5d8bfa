namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Result of probing for the standalone app's marketplace key.
/// </summary>
public enum WaveCastMarketplaceKeyOutcome
{
    /// <summary>
    /// Found is the only outcome that yields a key.
    /// </summary>
    Found,
    NotFound,
    NotConfigured,
    SignedOut,
    SessionExpired,
    Unavailable
}
