namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Standalone-app marketplace licensing status. Consumers should map an unrecognised value onto <see cref="Unknown"/>.
/// </summary>
public enum WaveCastMarketplaceStatus
{
    /// <summary>
    /// Unknown is zero, the default and the fallback for unrecognised values.
    /// </summary>
    Unknown,
    Unavailable,
    SignedOut,
    SessionExpired,
    SignedInWithoutLicense,
    Available,
    Unreachable
}
