/*
 * Registers the WebSocket request, response, notification and settings DTOs with a
 * System.Text.Json source-generated serializer context, so the generator emits their serialization
 * metadata at build time instead of the serializer using reflection at runtime. The generated
 * context is reached through this partial class, and every listed type shares the options set on
 * the declaration.
 */
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

// Output is indented and camel-cased, and null properties are left out, so a property named
// SoundId set to "a" writes as "soundId": "a", and left null it is not written at all. A new DTO
// needs its own JsonSerializable entry here unless a listed type already references it, because
// metadata is generated only for listed and reachable types.
[JsonSourceGenerationOptions(
    WriteIndented = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
)]
// Basic response and request types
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
// Remote Mixer
[JsonSerializable(typeof(GetRemoteMixersResponse))]
[JsonSerializable(typeof(AddToChannelRequest))]
[JsonSerializable(typeof(AddToChannelResponse))]
// Subscription and notifications
[JsonSerializable(typeof(SetSubscriptionRequest))]
[JsonSerializable(typeof(SetSubscriptionResponse))]
[JsonSerializable(typeof(FocusedAppChangedNotification))]
[JsonSerializable(typeof(LevelMeterChangedNotification))]
// Window mode related
[JsonSerializable(typeof(WindowModeConfig))]
[JsonSerializable(typeof(SetWindowModeRequest))]
[JsonSerializable(typeof(WindowModeSettings))]
// Sound and SFX API endpoints
[JsonSerializable(typeof(GetSoundsResponse))]
[JsonSerializable(typeof(SoundConfig))]
[JsonSerializable(typeof(TriggerSoundRequest))]
[JsonSerializable(typeof(TriggerSoundResponse))]
[JsonSerializable(typeof(SoundChangedNotification))]
[JsonSerializable(typeof(GetSoundCategoriesResponse))]
[JsonSerializable(typeof(TriggerRandomSoundRequest))]
[JsonSerializable(typeof(TriggerRandomSoundResponse))]
internal partial class DtoSerializerContext : JsonSerializerContext;
