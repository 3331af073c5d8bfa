using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// The user's fake devices of presentation mode, kept in the settings.
/// </summary>
public interface IPresentationFakeDeviceStore
{
    IReadOnlyList<PresentationFakeDevice> FakeDevices { get; }
    event EventHandler? FakeDevicesChanged;
    PresentationFakeDevice Add(WaveDeviceType waveDeviceType, HardwareColorVariant colorVariant, string name);
    void Update(PresentationFakeDevice fakeDevice);
    void Remove(string id);
}
