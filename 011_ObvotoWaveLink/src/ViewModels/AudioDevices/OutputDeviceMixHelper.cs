using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;

namespace Obvoto.WaveLink.ViewModels.AudioDevices;

/// <summary>
/// An output device listens to one mix at most: assigning it to a mix takes it out of any other.
/// </summary>
internal static class OutputDeviceMixHelper
{
    public static void AssignToMix(IOutputDevice outputDevice, IAudioMixModel mix, IEnumerable<IAudioMixModel> mixes)
    {
        foreach (var other in mixes.Where(other => other != mix).ToList())
        {
            var assigned = other.OutputDevicesSink.FirstOrDefault(device => device.DeviceId == outputDevice.DeviceId);
            if (assigned is not null)
            {
                other.RemoveOutputDevice(assigned);
            }
        }

        // AddOutputDevice turns away a device the mix already has.
        mix.AddOutputDevice(outputDevice);
    }
}
