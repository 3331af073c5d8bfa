using Obvoto.WaveLink.AppLogic.Models.IODevices;

namespace Obvoto.WaveLink.Services.Analytics;

/// <summary>
/// Abstraction for the analytics handling when the main output device changes.
/// </summary>
public interface IMainOutputDeviceAnalytics
{
    /// <summary>
    /// Pushes the analytics for the new main output device.
    /// </summary>
    /// <param name="mainOutputDevice">The new main output device.</param>
    /// <param name="initial">Indicates whether this is the initial selection or an update.</param>
    void OnMainOutputDeviceChange(IIOAudioDevice mainOutputDevice, bool initial = false);
}
