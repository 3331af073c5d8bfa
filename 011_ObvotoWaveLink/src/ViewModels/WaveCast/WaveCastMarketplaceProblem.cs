/*
 * None is 0 and therefore the default; NoLicenseForAccount is the only problem kind.
 */
namespace Obvoto.WaveLink.ViewModels.WaveCast;

public enum WaveCastMarketplaceProblem
{
    None,
    NoLicenseForAccount,
}
