using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing;

/// <summary>
/// Decides the editor section for an output device from the mix it is currently assigned to.
/// </summary>
internal static class OutputDeviceMixPartition
{
    /// <summary>
    /// The mix that currently owns <paramref name="deviceId"/>'s sink device, or <c>null</c> when it is unassigned.
    /// </summary>
    public static string? FindAssignedMixId(IEnumerable<IAudioMixModel> mixes, string deviceId) =>
        mixes.FirstOrDefault(mix => mix.OutputDevicesSink.ToList().Any(device => device.DeviceId == deviceId))?.AudioMixId.Id;

    public static OutputDeviceMixBucket Classify(string? assignedMixId, string owningMixId)
    {
        // Both null and an empty id mean the device is unassigned.
        if (string.IsNullOrEmpty(assignedMixId))
        {
            return OutputDeviceMixBucket.Available;
        }

        return assignedMixId == owningMixId
            ? OutputDeviceMixBucket.AlreadyInThisMix
            : OutputDeviceMixBucket.Transfer;
    }
}
