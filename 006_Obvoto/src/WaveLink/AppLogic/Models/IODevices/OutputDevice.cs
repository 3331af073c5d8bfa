/*
 * Wraps an output audio endpoint on the IOAudioDevice base and exposes its id, an AudioDeviceInfo
 * view and a persistable IOAudioDeviceSetting built from the same state. Matching against
 * IOAudioDeviceInformation prefers the WaveLink id and falls back to the endpoint id.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Models.IODevices;

/// <summary>
///   Represents an output device that can be used as an audio output.
/// </summary>
public class OutputDevice : IOAudioDevice, IOutputDevice
{
    public OutputDevice(
        IOAudioDeviceInformation deviceInfo,
        IAudioDeviceManager audioDeviceManager,
        ILogger<OutputDevice> logger
    ) : base(deviceInfo, audioDeviceManager, logger)
    {
    }

    public string Id => DeviceId;

    /// <summary>
    /// Recomputed on each read: Convert takes the WaveLink id when it is non-blank, otherwise the
    /// endpoint id, with WaveDeviceType left at NoWaveDevice.
    /// </summary>
    public IAudioDeviceInfo AudioDeviceInfo => DeviceInformation.Convert(DeviceType);

    /// <inheritdoc/>
    public bool Equals(string other) => Id.Equals(other, StringComparison.Ordinal);

    /// <inheritdoc/>
    public bool Equals(IOAudioDeviceInformation? other)
    {
        if (other is null)
        {
            return false;
        }

        // Prefer WaveLink id matching when both sides know it; otherwise fall back to the endpoint id.
        if (!string.IsNullOrWhiteSpace(other.WaveLinkDeviceId) && !string.IsNullOrWhiteSpace(WaveLinkDeviceId))
        {
            // Case is ignored, so "Abc" and "ABC" match even if the endpoint ids differ.
            return WaveLinkDeviceId.Equals(other.WaveLinkDeviceId, StringComparison.OrdinalIgnoreCase);
        }

        // Reached when either WaveLink id is blank; this comparison is ordinal and case-sensitive.
        return DeviceId == other.EndpointId;
    }

    public IOAudioDeviceSetting ToOutputDeviceSetting()
    {
        // Read once so the nested setting's Id and Name come from one conversion.
        var info = AudioDeviceInfo;
        return new IOAudioDeviceSetting
        {
            Id = Id,
            Name = Name,
            FriendlyName = FriendlyName,
            WaveLinkDeviceId = WaveLinkDeviceId,
            Volume = Volume,
            IsMuted = IsMuted,
            AudioDeviceInfo = new AudioDeviceSetting { Id = info.Id, Name = info.Name },
            DeviceType = DeviceType,
            ContainerId = EndpointContainerId,
            InstancePath = EndpointInstancePath,
            StableId = EndpointStableId
        };
    }
}
