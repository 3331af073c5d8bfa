/*
 * Supplies System.Text.Json with serialization metadata generated at compile time for the
 * WebSocket request, response, notification and settings types, so they can be converted to and
 * from JSON without runtime reflection. The source generator completes this partial class, and a
 * type must be listed here, or reachable from a listed type's properties, for this context to
 * handle it.
 */
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    // Every listed type shares these options: output is indented, and property names follow
    // camelCase when both writing and reading, so a property named SoundId becomes "soundId".
    // Properties whose value is null are left out when writing, though null values are still
    // accepted when reading.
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
}
