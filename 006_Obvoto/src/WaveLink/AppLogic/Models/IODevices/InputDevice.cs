/*
 * Represents an input endpoint on top of the shared audio device base, identified by its device id
 * and comparable directly with plain id strings. It turns its current state into a settings record
 * that holds volume, mute, type and the container, instance path and stable identifiers.
 */
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;
using System;

namespace Obvoto.WaveLink.AppLogic.Models.IODevices;

internal class InputDevice(IOAudioDeviceInformation deviceInformation, IAudioDeviceManager audioDeviceManager, ILogger<IOAudioDevice> logger) : IOAudioDevice(deviceInformation, audioDeviceManager, logger), IInputDevice, IEquatable<string>
{
    protected override bool OwnsWindowsDeviceName => false;
    /// <summary>
    /// The value is rebuilt on every access, so ToIOAudioDeviceSetting runs the conversion twice.
    /// </summary>
    public IAudioDeviceInfo AudioDeviceInfo => DeviceInformation.Convert(DeviceType, WaveDeviceType.NoWaveDevice);

    public string Id => DeviceId;

    /// <summary>
    /// The comparison is ordinal and case-sensitive, and a null argument gives false.
    /// </summary>
    public bool Equals(string? other) => Id.Equals(other, StringComparison.Ordinal);

    /// <summary>
    /// The nested AudioDeviceSetting copies only the converted info's Id and Name.
    /// </summary>
    public IOAudioDeviceSetting ToIOAudioDeviceSetting() =>
        new()
        {
            Id = Id,
            Name = Name,
            FriendlyName = FriendlyName,
            Volume = Volume,
            IsMuted = IsMuted,
            AudioDeviceInfo = new AudioDeviceSetting()
            {
                Id = AudioDeviceInfo.Id,
                Name = AudioDeviceInfo.Name
            },
            DeviceType = DeviceType,
            ContainerId = EndpointContainerId,
            InstancePath = EndpointInstancePath,
            StableId = EndpointStableId
        };
}
