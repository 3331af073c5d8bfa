namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

using System.Text.Json;
using System.Text.Json.Serialization;

using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]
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
internal partial class RemoteMixerSerializerContext : JsonSerializerContext
{
}
