/*
 * Defines record types for sound-related WebSocket messages and a source-generated
 * System.Text.Json context that provides serialization metadata for these and many other message
 * types. Records with positional parameters fix their JSON names through JsonPropertyName, while
 * the init-only records take their names from the context's camel-case policy. Code that
 * serializes through this context can only handle the types listed on it or reachable from them,
 * such as SoundCategory inside GetApplicationInfoResponse.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

// GetApplicationInfo Response DTOs
public record SoundCategory
{
    /// <summary>
    /// The required modifier makes System.Text.Json reject input that lacks this property instead
    /// of leaving it null.
    /// </summary>
    public required string Id { get; init; }
    public required string Name { get; init; }
}

// GetSounds Response DTOs
public record SoundConfig
{
    public required string Id { get; init; }
    public required string FriendlyName { get; init; }
    public required string CategoryId { get; init; }
    /// <summary>
    /// Being required, an absent value raises a JsonException instead of silently reading as false.
    /// </summary>
    public required bool IsPlaying { get; init; }
}

// TriggerRandomSound Request DTOs
public record TriggerRandomSoundRequest(
    [property: JsonPropertyName("categoryId")] string CategoryId
);

// TriggerRandomSound Response DTOs
public record TriggerRandomSoundResponse(
    [property: JsonPropertyName("id")] string Id
);

// GetApplicationInfo Response DTOs
public record GetApplicationInfoResponse(
    [property: JsonPropertyName("soundCategories")] SoundCategory[] SoundCategories
);

// The camel-case policy maps FriendlyName to "friendlyName"; explicit JsonPropertyName attributes
// take precedence over it. Null properties are left out when writing, and output is indented over
// several lines.
[JsonSourceGenerationOptions(WriteIndented = true, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]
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
internal partial class DtoSerializerContext : JsonSerializerContext
{
}
