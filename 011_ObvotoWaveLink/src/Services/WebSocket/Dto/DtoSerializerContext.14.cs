/*
 * Declares the System.Text.Json source-generated context for the Wave Link DTOs. Each
 * JsonSerializable attribute makes the generator emit metadata for that type and for the types
 * reached through its properties, so this partial context can serialize and deserialize them. A
 * type that is neither listed nor reachable from a listed type has no metadata here.
 */
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

// These options apply to every generated type. Property names use camelCase, so Id becomes "id",
// and output is indented. Null properties are dropped when writing unless a property opts out:
// SoundConfig.CategoryId uses JsonIgnoreCondition.Never, so an uncategorized sound still writes
// "categoryId": null. SoundChangedNotification is written by its own converter instead.
[JsonSourceGenerationOptions(
		WriteIndented = true,
		PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
		DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]
[JsonSerializable(typeof(GetApplicationInfoResponse))]
[JsonSerializable(typeof(SetPluginInfoRequest))]
[JsonSerializable(typeof(SetPluginInfoResponse))]
[JsonSerializable(typeof(CreateProfileRequest))]
[JsonSerializable(typeof(GetInputDevicesResponse))]
[JsonSerializable(typeof(SetInputDeviceRequest))]
[JsonSerializable(typeof(SetInputDeviceResponse))]
[JsonSerializable(typeof(GetOutputDevicesResponse))]
[JsonSerializable(typeof(SetOutputDeviceRequest))]
[JsonSerializable(typeof(SetOutputDeviceResponse))]
[JsonSerializable(typeof(GetChannelsResponse))]
[JsonSerializable(typeof(SetChannelRequest))]
[JsonSerializable(typeof(SetChannelResponse))]
[JsonSerializable(typeof(GetMixesResponse))]
[JsonSerializable(typeof(SetMixRequest))]
[JsonSerializable(typeof(SetMixResponse))]
[JsonSerializable(typeof(GetRemoteMixersResponse))]
[JsonSerializable(typeof(AddToChannelRequest))]
[JsonSerializable(typeof(AddToChannelResponse))]
[JsonSerializable(typeof(SetSubscriptionRequest))]
[JsonSerializable(typeof(SetSubscriptionResponse))]
[JsonSerializable(typeof(FocusedAppChangedNotification))]
[JsonSerializable(typeof(LevelMeterChangedNotification))]
[JsonSerializable(typeof(WindowModeConfig))]
[JsonSerializable(typeof(SetWindowModeRequest))]
[JsonSerializable(typeof(WindowModeSettings))]
[JsonSerializable(typeof(GetSoundsResponse))]
[JsonSerializable(typeof(SoundConfig))]
[JsonSerializable(typeof(TriggerSoundRequest))]
[JsonSerializable(typeof(TriggerSoundResponse))]
[JsonSerializable(typeof(SoundChangedNotification))]
[JsonSerializable(typeof(GetSoundCategoriesResponse))]
[JsonSerializable(typeof(TriggerRandomSoundRequest))]
[JsonSerializable(typeof(TriggerRandomSoundResponse))]
internal partial class DtoSerializerContext : JsonSerializerContext;
