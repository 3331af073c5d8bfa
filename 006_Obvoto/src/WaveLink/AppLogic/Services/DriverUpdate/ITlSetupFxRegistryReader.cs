
namespace Obvoto.WaveLink.AppLogic.Services.DriverUpdate;

/// <summary>
/// Reads the result of the last driver installer run from the registry.
/// </summary>
public interface ITlSetupFxRegistryReader
{
    TlSetupFxInstallResult? ReadLastResult();
}
