/*
 * Declares a System.Text.Json source-generated serializer context covering the WebSocket request,
 * response, notification and settings DTOs. At compile time the generator emits metadata for each
 * type listed below, so those types can be serialized and deserialized through this context
 * without runtime reflection. The using brings in the Levels namespace, which several listed types
 * come from.
 */
using Obvoto.WaveLink.Services.WebSocket.Dto.Levels;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

// These options apply to every type in the context: property names become camelCase (a property
// named DeviceId is written as "deviceId"), output is indented, and null properties are left out
// when writing. A type missing from the list below gets no generated metadata here, so each new
// message type needs its own attribute.
[JsonSourceGenerationOptions(WriteIndented = true, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]
//Core.Requests
[JsonSerializable(typeof(GetApplicationInfoResponse))]
[JsonSerializable(typeof(SetPluginInfoRequest))]
[JsonSerializable(typeof(SetPluginInfoResponse))]
[JsonSerializable(typeof(CreateProfileRequest))]
//InputDevices
[JsonSerializable(typeof(GetInputDevicesResponse))]
[JsonSerializable(typeof(SetInputDeviceRequest))]
[JsonSerializable(typeof(SetInputDeviceResponse))]
//OutputDevices
[JsonSerializable(typeof(GetOutputDevicesResponse))]
[JsonSerializable(typeof(SetOutputDeviceRequest))]
[JsonSerializable(typeof(SetOutputDeviceResponse))]
//Channels
[JsonSerializable(typeof(GetChannelsResponse))]
[JsonSerializable(typeof(SetChannelRequest))]
[JsonSerializable(typeof(SetChannelResponse))]
//Mix
[JsonSerializable(typeof(GetMixesResponse))]
[JsonSerializable(typeof(SetMixRequest))]
[JsonSerializable(typeof(SetMixResponse))]
//RemoteMixers
[JsonSerializable(typeof(GetRemoteMixersResponse))]
[JsonSerializable(typeof(AddToChannelRequest))]
[JsonSerializable(typeof(AddToChannelResponse))]
//Subscription
[JsonSerializable(typeof(SetSubscriptionRequest))]
[JsonSerializable(typeof(SetSubscriptionResponse))]
[JsonSerializable(typeof(FocusedAppChangedNotification))]
[JsonSerializable(typeof(LevelMeterChangedNotification))]
//WindowMode
[JsonSerializable(typeof(WindowModeConfig))]
[JsonSerializable(typeof(SetWindowModeRequest))]
[JsonSerializable(typeof(WindowModeSettings))]
//Sounds
[JsonSerializable(typeof(GetSoundsResponse))]
[JsonSerializable(typeof(SoundConfig))]
[JsonSerializable(typeof(TriggerSoundRequest))]
[JsonSerializable(typeof(TriggerSoundResponse))]
[JsonSerializable(typeof(SoundChangedNotification))]
[JsonSerializable(typeof(GetSoundCategoriesResponse))]
[JsonSerializable(typeof(TriggerRandomSoundRequest))]
[JsonSerializable(typeof(TriggerRandomSoundResponse))]
internal partial class DtoSerializerContext : JsonSerializerContext
{
    
}
