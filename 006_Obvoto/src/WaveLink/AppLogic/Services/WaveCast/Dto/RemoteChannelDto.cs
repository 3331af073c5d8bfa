/*
 * Holds one channel's state as a JSON-serializable shape: identity, level, mute flags, per-mix
 * settings, processes, device parameters and an optional source computer and mix.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

using Obvoto.WaveLink.AppLogic.Models;

public class RemoteChannelDto
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Properties missing from incoming JSON keep these initial values, so such a channel reads as
    /// level 1, present and an app channel.
    /// </summary>
    public float Level { get; set; } = 1f;
    public bool IsMuted { get; set; }
    public bool IsPresent { get; set; } = true;
    public bool IsAppChannel { get; set; } = true;

    /// <summary>
    /// Custom converter replaces the serializer's default Guid handling.
    /// </summary>
    [JsonConverter(typeof(LenientGuidJsonConverter))]
    public Guid IconId { get; set; }
    public int Index { get; set; }
    public List<RemoteChannelMixDto> MixConfigs { get; set; } = [];
    public List<RemoteProcessDto> Processes { get; set; } = [];
    public List<RemoteChannelDeviceParameterDto> DeviceParameters { get; set; } = [];

    [JsonConverter(typeof(WaveDeviceTypeNumericJsonConverter))]
    public WaveDeviceType WaveDeviceType { get; set; }
    public bool IsHardwareInputMuted { get; set; }
    public string? WaveCastSourceComputerName { get; set; }
    public string? WaveCastSourceMixId { get; set; }
}
