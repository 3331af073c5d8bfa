using System.Text.Json.Serialization;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

/// <summary>
/// AOT-safe explicit-property context.
/// </summary>
#pragma warning disable CA1861, IL3050
[JsonSerializable(typeof(RemoteMixerSnapshot))]
[JsonSerializable(typeof(RemoteMixerControlView))]
[JsonSerializable(typeof(RemoteLevelMeterSnapshot))]
[JsonSerializable(typeof(RemoteAudioDeviceDto))]
[JsonSerializable(typeof(RemoteProcessDto))]
[JsonSerializable(typeof(RemoteWaveCastPeerMixDto))]
[JsonSerializable(typeof(RemoteMixerCapabilitiesDto))]
[JsonSerializable(typeof(RemoteChannelDeviceParameterDto))]
[JsonSerializable(typeof(RemoteMixerCommandDto))]
[JsonSerializable(typeof(WaveCastRoutingInventory))]
[JsonSerializable(typeof(WaveCastRoutingLedgerEntry))]
[JsonSerializable(typeof(WaveCastRoutingResolutionSet))]
[JsonSerializable(typeof(WaveCastRoutingResolution))]
[JsonSerializable(typeof(WaveCastRoutingSessionSignal))]
[JsonSourceGenerationOptions(
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
internal partial class RemoteMixerSerializerContext : JsonSerializerContext;
#pragma warning restore CA1861, IL3050
