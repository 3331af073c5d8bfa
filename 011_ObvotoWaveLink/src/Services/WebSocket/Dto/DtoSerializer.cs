/*
 * Declares a System.Text.Json source-generated serializer context that supplies compile-time
 * metadata for the WebSocket request, response and notification DTO types registered below.
 * Because the options attribute sits on the context, they govern every type it handles: output is
 * indented, property names are camelCased and null-valued properties are skipped when writing.
 */
using System.Text.Json.Serialization;
using System.Text.Json;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

// Options and registrations work together: a type only gets generated metadata if it has its own
// JsonSerializable entry, so a new DTO must be added here before it can be used through this
// context. For example, a property named MixId would be written as "mixId", and if its value were
// null it would be left out entirely.
[JsonSourceGenerationOptions(WriteIndented = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]

[JsonSerializable(typeof(GetApplicationInfoResponse))]

[JsonSerializable(typeof(SetPluginInfoRequest))]
[JsonSerializable(typeof(SetPluginInfoResponse))]

[JsonSerializable(typeof(CreateProfileRequest))]

// Input devices
[JsonSerializable(typeof(GetInputDevicesResponse))]
[JsonSerializable(typeof(SetInputDeviceRequest))]
[JsonSerializable(typeof(SetInputDeviceResponse))]

// Output devices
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
