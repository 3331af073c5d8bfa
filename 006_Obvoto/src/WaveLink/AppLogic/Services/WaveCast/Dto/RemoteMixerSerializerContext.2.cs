/*
 * Declares the set of mixer snapshot, device, command and routing types that System.Text.Json
 * source generation prepares serialization metadata for, so code passing this context to the
 * serializer uses generated code rather than runtime reflection. The class body is empty because
 * the generator supplies its members in another partial part. The options on the class apply to
 * every listed type.
 */
namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto
{
	// Property names are written in camelCase, so a property named LevelDb becomes "levelDb" in
	// JSON. The ignore condition only drops null-valued properties when writing and has no effect
	// on reading.
	[global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, DefaultIgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteMixerSnapshot))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteMixerControlView))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteLevelMeterSnapshot))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteProcessDto))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteWaveCastPeerMixDto))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteMixerCapabilitiesDto))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteChannelDeviceParameterDto))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteMixerCommandDto))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingInventory))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionSet))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal))]
	internal partial class RemoteMixerSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext
	{
	}
}
