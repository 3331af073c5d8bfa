using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// The Wave Cast licence on the Marketplace: whether the signed-in account owns it, and its key.
/// </summary>
public interface IWaveCastMarketplaceLicensing
{
    /// <summary>
    /// False when the current Marketplace environment has no Wave Cast product; the key is then
    /// entered by hand only.
    /// </summary>
    bool HasProduct { get; }

    string SignedInUserName { get; }

    event EventHandler<bool> SignInStateChanged;

    Task<WaveCastMarketplaceStatus> GetStatusAsync(CancellationToken cancellationToken);

    Task<WaveCastMarketplaceKeyResult> GetLicenseKeyAsync(CancellationToken cancellationToken);
}
