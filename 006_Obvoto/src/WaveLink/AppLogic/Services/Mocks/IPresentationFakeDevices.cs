
namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// Adds and removes the fake devices of presentation mode while it is on.
/// </summary>
public interface IPresentationFakeDevices : IDisposable
{
    void Start();
}
