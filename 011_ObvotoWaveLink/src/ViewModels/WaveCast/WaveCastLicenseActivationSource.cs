/*
 * License activation sources; None is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.ViewModels.WaveCast;

public enum WaveCastLicenseActivationSource
{
    None,
    Manual,
    Marketplace,
}
