using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// An input of a presentation mode fake device; it has no hardware behind it and can be unplugged
/// like a real one.
/// </summary>
public interface IPresentationFakeDeviceInput : IObvotoHardwareAudioInputModel
{
    string FakeDeviceId { get; }

    Version FirmwareVersion { get; }

    void Unplug();
}
