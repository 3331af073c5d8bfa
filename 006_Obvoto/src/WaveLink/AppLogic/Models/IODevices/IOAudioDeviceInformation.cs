using System;
using System.Diagnostics.CodeAnalysis;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Settings;
using Windows.Win32.Media.Audio;

namespace Obvoto.WaveLink.AppLogic.Models.IODevices;

/// <summary>
///   Represents information about an IO audio device. Combines WaveLink Device and AudioDevice information.
/// </summary>
public record IOAudioDeviceInformation
{
    /// <summary>
    ///   Gets the unique identifier for the device.
    /// </summary>
    public required string EndpointId { get; init; }

    /// <summary>
    ///   Gets the WaveLink device id.
    /// </summary>
    public required string WaveLinkDeviceId { get; init; }


    /// <summary>
    ///   Gets the display name of the device.
    /// </summary>
    public required string Name { get; init; }

    /// <summary>
    ///   Gets the friendly name of the device.
    /// </summary>
    public required string FriendlyName { get; init; }

    /// <summary>
    ///   Gets the container ID of the audio endpoint.
    /// </summary>
    public string? ContainerId { get; init; } = string.Empty;

    /// <summary>
    ///   Gets the Windows audio endpoint instance path.
    /// </summary>
    public string? InstancePath { get; init; } = string.Empty;

    /// <summary>
    ///   Gets the stable device identifier of the endpoint.
    /// </summary>
    public string? StableId { get; init; } = string.Empty;

    /// <summary>
    ///   Gets a value indicating whether the device is muted.
    /// </summary>
    public required bool IsMuted { get; init; }

    /// <summary>
    ///   Gets the volume level of the device.
    /// </summary>
    public required float Volume { get; init; }

    /// <summary>
    ///   Gets the type of the audio device.
    /// </summary>
    public required AudioDeviceType DeviceType { get; init; }

    /// <summary>
    ///   Gets the current state of the device.
    /// </summary>
    public DEVICE_STATE DeviceState { get; init; } = DEVICE_STATE.DEVICE_STATE_ACTIVE;

    /// <summary>
    ///   Converts this audio device information to a <see cref="AudioDeviceInfo"/> instance.
    /// </summary>
    /// <param name="audioDeviceType">The type of the audio device.</param>
    /// <param name="waveDeviceType">The type of Wave device (optional).</param>
    public AudioDeviceInfo Convert(AudioDeviceType audioDeviceType, WaveDeviceType waveDeviceType = WaveDeviceType.NoWaveDevice)
    {
        // The Wave Link id wins when it has text; an empty or whitespace id falls back to the
        // endpoint id, so every converted device still carries a usable id.
        var id = string.IsNullOrWhiteSpace(WaveLinkDeviceId) ? EndpointId : WaveLinkDeviceId;
        return new AudioDeviceInfo(id, Name, audioDeviceType, waveDeviceType);
    }

    /// <summary>
    ///   Creates a new instance of <see cref="IOAudioDeviceInformation"/> from the specified <see cref="IMMAudioDeviceModel"/>.
    /// </summary>
    /// <param name="audioDeviceModel">The IMMAudioDeviceModel containing device information.</param>
    public static IOAudioDeviceInformation Create(IMMAudioDeviceModel audioDeviceModel)
    {
        // Built from a live Windows endpoint, so state stays at its default of active and the
        // endpoint fields come straight from the model.
        return new IOAudioDeviceInformation
        {
            WaveLinkDeviceId = audioDeviceModel.WaveLinkDeviceId.Id,
            EndpointId = audioDeviceModel.EndpointId,
            Name = audioDeviceModel.Name,
            FriendlyName = audioDeviceModel.FriendlyName,
            IsMuted = audioDeviceModel.Mute,
            Volume = audioDeviceModel.MasterVolume,
            DeviceType = audioDeviceModel.DeviceType,
            ContainerId = audioDeviceModel.ContainerId,
            InstancePath = audioDeviceModel.InstancePath,
            StableId = audioDeviceModel.StableId
        };
    }

    /// <summary>
    ///   Creates a new instance of <see cref="IOAudioDeviceInformation"/> from the specified parameters.
    /// </summary>
    /// <param name="audioDeviceInfo">The AudioDeviceInfo containing device information.</param>
    /// <param name="isMuted">Indicates whether the device is muted.</param>
    /// <param name="volume">The volume level of the device.</param>
    /// <param name="audioDeviceType">The type of the audio device.</param>
    public static IOAudioDeviceInformation Create(IAudioDeviceInfo audioDeviceInfo, bool isMuted, float volume, AudioDeviceType audioDeviceType)
    {
        // This entry has no Windows endpoint behind it, so the endpoint id is empty and the Wave
        // Link id is the only identity. Name doubles as friendly name because the source has only
        // one.
        return new IOAudioDeviceInformation
        {
            WaveLinkDeviceId = audioDeviceInfo.Id,
            EndpointId = string.Empty,
            Name = audioDeviceInfo.Name,
            FriendlyName = audioDeviceInfo.Name,
            IsMuted = isMuted,
            Volume = volume,
            DeviceType = audioDeviceType
        };
    }

    /// <summary>
    ///   Creates a new instance of <see cref="IOAudioDeviceInformation"/> from the specified <see cref="IIOAudioDevice"/>.
    /// </summary>
    /// <param name="ioDeviceInfo">The IIOAudioDevice containing device information.</param>
    public static IOAudioDeviceInformation Create(IIOAudioDevice ioDeviceInfo)
    {
        // Copies an existing device wrapper field for field, including its current mute, volume
        // and endpoint identity.
        return new IOAudioDeviceInformation
        {
            WaveLinkDeviceId = ioDeviceInfo.WaveLinkDeviceId,
            EndpointId = ioDeviceInfo.DeviceId,
            Name = ioDeviceInfo.Name,
            FriendlyName = ioDeviceInfo.FriendlyName,
            IsMuted = ioDeviceInfo.IsMuted,
            Volume = ioDeviceInfo.Volume,
            DeviceType = ioDeviceInfo.DeviceType,
            ContainerId = ioDeviceInfo.EndpointContainerId,
            InstancePath = ioDeviceInfo.EndpointInstancePath,
            StableId = ioDeviceInfo.EndpointStableId
        };
    }

    /// <summary>
    ///   Creates a new instance of <see cref="IOAudioDeviceInformation"/> from a persisted device setting.
    /// </summary>
    /// <param name="deviceSettings">The persisted device settings.</param>
    /// <param name="waveLinkDeviceId">The Wave Link identifier for the persisted device, if known.</param>
    internal static IOAudioDeviceInformation Create(Settings.DeviceSettings deviceSettings, string waveLinkDeviceId)
    {
        // Saved settings keep no live level, so the entry starts unmuted at full volume (1.0).
        // State keeps its default of active.
        return new IOAudioDeviceInformation
        {
            WaveLinkDeviceId = ResolveWaveLinkDeviceId(deviceSettings, waveLinkDeviceId),
            EndpointId = deviceSettings.DeviceId,
            Name = deviceSettings.DeviceName,
            FriendlyName = deviceSettings.DeviceName,
            IsMuted = false,
            Volume = 1.0f,
            DeviceType = deviceSettings.DeviceType,
            ContainerId = deviceSettings.ContainerId,
            InstancePath = deviceSettings.InstancePath,
            StableId = deviceSettings.StableId
        };
    }

    // Prefer the persisted WaveLink id, otherwise the given one. When it equals the endpoint id,
    // leave it empty so the id falls back to the endpoint id.
    private static string ResolveWaveLinkDeviceId(Settings.DeviceSettings deviceSettings, string waveLinkDeviceId)
    {
        // Whitespace counts as missing, so a saved value of "  " gives way to the passed id.
        var candidate = !string.IsNullOrWhiteSpace(deviceSettings.WaveLinkDeviceId)
            ? deviceSettings.WaveLinkDeviceId
            : waveLinkDeviceId;

        // The comparison ignores case, so a candidate "ABC" against endpoint "abc" still yields an
        // empty string and Convert then uses the endpoint id.
        return string.Equals(candidate, deviceSettings.DeviceId, StringComparison.OrdinalIgnoreCase)
            ? string.Empty
            : candidate;
    }

    /// <summary>
    ///   Creates a new instance of <see cref="IOAudioDeviceInformation"/> from an IOAudioDeviceSetting.
    /// </summary>
    /// <param name="deviceSetting">The IOAudioDeviceSetting containing device information.</param>
    internal static IOAudioDeviceInformation Create(IOAudioDeviceSetting deviceSetting)
    {
        // Restores every saved field, including mute and volume, unlike the DeviceSettings
        // overload.
        return new IOAudioDeviceInformation
        {
            WaveLinkDeviceId = deviceSetting.WaveLinkDeviceId,
            EndpointId = deviceSetting.Id,
            Name = deviceSetting.Name,
            FriendlyName = deviceSetting.FriendlyName,
            IsMuted = deviceSetting.IsMuted,
            Volume = deviceSetting.Volume,
            DeviceType = deviceSetting.DeviceType,
            ContainerId = deviceSetting.ContainerId,
            InstancePath = deviceSetting.InstancePath,
            StableId = deviceSetting.StableId
        };
    }
}
