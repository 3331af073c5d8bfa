/*
 * Describes one mix as a peer reports it: its identity, name, level and mute, position, output
 * devices and any WaveCast destination. Volume starts at 1.0, and a malformed IconId reads as
 * Guid.Empty through the lenient converter.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

public class RemoteMixDto
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public float Volume { get; set; } = 1.0f;
    public bool IsMuted { get; set; }
    [JsonConverter(typeof(LenientGuidJsonConverter))]
    public Guid IconId { get; set; }
    public int Index { get; set; }
    public List<RemoteAudioDeviceDto> OutputDevices { get; set; } = new();
    public bool HasWaveCastOutput { get; set; }
    public string? WaveCastDestinationComputerName { get; set; }
    public string? WaveCastDestinationChannelId { get; set; }
}
