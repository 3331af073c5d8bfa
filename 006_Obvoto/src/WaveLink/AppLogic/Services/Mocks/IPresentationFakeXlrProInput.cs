using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// An input of a presentation mode fake XLR Pro, which brings its own fake hardware outputs.
/// </summary>
public interface IPresentationFakeXlrProInput : IPresentationFakeDeviceInput
{
    IReadOnlyList<IMMAudioDeviceModel> HardwareOutputDeviceModels { get; }
}
