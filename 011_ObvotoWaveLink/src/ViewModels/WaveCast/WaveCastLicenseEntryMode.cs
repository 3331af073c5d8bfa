/*
 * Two license entry modes; Marketplace is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.ViewModels.WaveCast;

public enum WaveCastLicenseEntryMode
{
    Marketplace,
    ManualKey,
}
