/*
 * Describes a peer mixer's full state as exchanged between machines: its mixes, channels,
 * monitoring and output devices, WaveCast peer mixes, and what it allows to be added.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

public class RemoteMixerSnapshot
{
    public string ComputerName { get; set; } = string.Empty;
    public List<RemoteMixDto> Mixes { get; set; } = new();
    public List<RemoteChannelDto> Channels { get; set; } = new();
    public RemoteAudioDeviceDto? MonitoringDevice { get; set; }
    public List<RemoteAudioDeviceDto>? AvailableOutputDevices { get; set; }
    public List<RemoteWaveCastPeerMixDto>? WaveCastPeerMixes { get; set; }
    public RemoteMixerCapabilitiesDto? Capabilities { get; set; }
}

public sealed class RemoteMixerControlView : RemoteMixerSnapshot
{
    /// <summary>
    /// Defaults to true, so a control view whose JSON omits this flag still reads as asserting
    /// channel state.
    /// </summary>
    public bool AssertsChannelState { get; set; } = true;
}

public sealed record RemoteMixerCapabilitiesDto
{
    /// <summary>
    /// Each permission defaults to true, so a capabilities object that is missing a field allows
    /// that action.
    /// </summary>
    public bool CanAddInputChannel { get; init; } = true;
    public bool CanAddSoftwareChannel { get; init; } = true;
    public bool CanAddOutputMix { get; init; } = true;
    public List<string> AddableInputDeviceIds { get; init; } = new();
}

public sealed record RemoteWaveCastPeerMixDto
{
    public string SourceComputerName { get; set; } = string.Empty;
    public string SourceMixId { get; set; } = string.Empty;
    public string MixName { get; set; } = string.Empty;
    public string PeerDisplayName { get; set; } = string.Empty;
    [JsonConverter(typeof(LenientGuidJsonConverter))]
    public System.Guid MixIconId { get; set; }
    public string? RoutedChannelId { get; set; }

    /// <summary>
    /// True only when RoutedChannelId is non-null and non-empty; it is excluded from JSON, so it is
    /// never written or read.
    /// </summary>
    [JsonIgnore]
    public bool IsRouted => !string.IsNullOrEmpty(RoutedChannelId);
}
