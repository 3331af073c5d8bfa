/*
 * Builds one value-compared snapshot of an audio endpoint's identifying fields from either of two
 * device models, so snapshots taken from different sources can be checked for equality.
 */
namespace Obvoto.WaveLink.AppLogic.Models.IODevices;

/// <summary>
/// Identity of an audio endpoint at one moment in time, compared by value over all of its fields.
/// </summary>
internal readonly record struct AudioEndpointIdentity(
    string? EndpointId,
    string? StableId,
    string? WaveLinkDeviceId,
    string? InstancePath,
    string? ContainerId,
    string? Name,
    string? FriendlyName,
    AudioDeviceType DeviceType)
{
    /// <summary>
    /// Maps DeviceId to EndpointId and each Endpoint-prefixed property to the field of the same
    /// remaining name.
    /// </summary>
    internal static AudioEndpointIdentity From(IIOAudioDevice device) => new(
        device.DeviceId,
        device.EndpointStableId,
        device.WaveLinkDeviceId,
        device.EndpointInstancePath,
        device.EndpointContainerId,
        device.Name,
        device.FriendlyName,
        device.DeviceType);

    /// <summary>
    /// An invalid WaveLinkDeviceId is stored as an empty string, not null, so this snapshot equals
    /// one from the other overload only if that one also holds an empty string.
    /// </summary>
    internal static AudioEndpointIdentity From(IMMAudioDeviceModel device) => new(
        device.EndpointId,
        device.StableId,
        device.WaveLinkDeviceId.IsValid ? device.WaveLinkDeviceId.Id : string.Empty,
        device.InstancePath,
        device.ContainerId,
        device.Name,
        device.FriendlyName,
        device.DeviceType);
}
