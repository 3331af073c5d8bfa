/*
 * Immutable records describe the JSON requests, responses and notifications for applications,
 * devices, channels, mixes, remote mixers, subscriptions, window mode and sounds.
 * DtoSerializerContext at the end holds source-generated System.Text.Json metadata for these
 * types. Its options write camelCase keys with indented output and drop null properties when
 * writing, so every optional nullable member that is left unset is absent from outgoing JSON.
 */
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

// ── Application ──

public record GetApplicationInfoResponse(App Application);

public record App
{
    /// <summary>
    /// Because the member is required, an object initializer must set it, and System.Text.Json
    /// rejects JSON that lacks the key.
    /// </summary>
    public required string Id { get; init; }
    public required string Name { get; init; }
}

// ── PluginInfo ──

public record SetPluginInfoRequest(string Id, string Name);
/// <summary>
/// A record with no members serializes as an empty JSON object, so this response carries no fields.
/// </summary>
public record SetPluginInfoResponse;
public record CreateProfileRequest(string Name);

// ── InputDevice ──

public record GetInputDevicesResponse(App[] InputDevices);
public record SetInputDeviceRequest(string Id);
public record SetInputDeviceResponse;

// ── OutputDevice ──

public record GetOutputDevicesResponse(App[] OutputDevices);
public record SetOutputDeviceRequest(string Id);
public record SetOutputDeviceResponse;

// ── Channel ──

public record GetChannelsResponse(ChannelConfig[] Channels);

/// <summary>
/// Optional members default to null and are then not written, so a partial update sends only what
/// is set: new SetChannelRequest("x", Level: 0.5f) produces {"id":"x","level":0.5}.
/// </summary>
public record SetChannelRequest(
    string Id,
    float? Level = null,
    bool? IsMuted = null,
    Effect[]? Effects = null);
public record SetChannelResponse;

/// <summary>
/// Apart from Id and Name, every member is nullable and is omitted from written JSON when unset.
/// </summary>
public record ChannelConfig
{
    public required string Id { get; init; }
    /// <summary>
    /// The key must appear in the JSON, but its value may be null.
    /// </summary>
    public required string? Name { get; init; }
    public ChannelType? Type { get; init; }
    public MixRef[]? Mixes { get; init; }
    public float? Level { get; init; }
    public bool? IsMuted { get; init; }
    public App[]? Apps { get; init; }
    public Effect[]? Effects { get; init; }
    public ChannelImage? Image { get; init; }
}

/// <summary>
/// Url and Svg are both optional, and a null one is omitted when written.
/// </summary>
public record ChannelImage(string? Url = null, string? Svg = null);

// ── Mix ──

public record GetMixesResponse(GetMixesResponse.MixConfig[] Mixes)
{
    /// <summary>
    /// This nested record is referred to as GetMixesResponse.MixConfig and is separate from the
    /// channel types.
    /// </summary>
    public record MixConfig(string Id, string Name, float? Level = null, bool? IsMuted = null);
}

/// <summary>
/// The defaults work as in SetChannelRequest, so only the mix fields that are set are written.
/// </summary>
public record SetMixRequest(
    string Id,
    float? Level = null,
    bool? IsMuted = null,
    Effect[]? Effects = null);
public record SetMixResponse;

// ── RemoteMixer ──

public record GetRemoteMixersResponse(GetRemoteMixersResponse.RemoteMixerConfig[] Remoters)
{
    /// <summary>
    /// The array property is named Remoters, so its JSON key is "remoters".
    /// </summary>
    public record RemoteMixerConfig(string Id, string Name, GetRemoteMixersResponse.ChannelConfig[] Channels);
    /// <summary>
    /// This ChannelConfig is nested in GetRemoteMixersResponse and is a different type from the
    /// top-level ChannelConfig. Here it is positional, with Id and Name non-null.
    /// </summary>
    public record ChannelConfig(string Id, string Name, RemoteMixerChannelType? Type = null, float? Mix = null, bool? IsConnected = null, GetRemoteMixersResponse.ChannelMuteConfig? Mute = null);
    public record ChannelMuteConfig(bool IsIncludedInMute, bool? IsChannel = null, bool? IsMix = null, bool? IsStream = null);
}

public record AddToChannelRequest(string Id, string Name);
/// <summary>
/// By inheriting ChannelConfig, this response has the same properties, including the required Id
/// and Name.
/// </summary>
public record AddToChannelResponse : ChannelConfig;

// ── Subscription ──

public record SetSubscriptionRequest(SetSubscriptionRequest.Subscription[] Subscriptions)
{
    /// <summary>
    /// Args is omitted from written JSON when null, while an empty dictionary is written as {}.
    /// </summary>
    public record Subscription(string Token, IDictionary<string, string>? Args = null);
}
public record SetSubscriptionResponse(SetSubscriptionResponse.Subscription[] Subscriptions)
{
    /// <summary>
    /// Error is dropped from written JSON when it is null.
    /// </summary>
    public record Subscription(string Token, string? Error = null);
}

// ── Notifications ──

public record FocusedAppChangedNotification(App? PrevApp = null, App? NextApp = null);
/// <summary>
/// The Channels object deserializes into a map from string key to float.
/// </summary>
public record LevelMeterChangedNotification(ConcurrentDictionary<string, float> Channels);

// ── WindowMode ──

public record WindowModeConfig(string? Current = null, WindowModeSettings? Settings = null);
public record SetWindowModeRequest(string Current);
public record WindowModeSettings(bool? AlwaysOnTop = null);

// ── Sound Effects ──

public record GetSoundsResponse(SoundConfig[] Sounds);
/// <summary>
/// Under the camelCase policy, ImageURL becomes the key "imageURL".
/// </summary>
public record SoundConfig(string Id, string Name, string? ImageURL = null, bool? IsPlaying = null);
public record TriggerSoundRequest(string Id);
public record TriggerSoundResponse;
public record SoundChangedNotification(SoundConfig Sound, bool IsStart);
/// <summary>
/// Categories reuses the SoundConfig shape rather than a separate category type.
/// </summary>
public record GetSoundCategoriesResponse(SoundConfig[] Categories);
/// <summary>
/// Filters is omitted when null, and an empty dictionary is written as {}.
/// </summary>
public record TriggerRandomSoundRequest(IDictionary<string, string>? Filters = null);
public record TriggerRandomSoundResponse;

// ── Serializer Context ──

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
internal partial class DtoSerializerContext : JsonSerializerContext;
