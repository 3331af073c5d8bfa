
namespace Obvoto.WaveLink.AppLogic.Services.DriverUpdate;

/// <summary>
/// Tells whether the Wave Link driver, its installer and an XLR Pro are present.
/// </summary>
public interface IDriverPresenceProbe
{
    bool IsVirtualAudioDeviceRegistered();
    bool IsXlrProPresent();
    bool IsDriverInstallerRegistered();
}
