using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Settings;

/// <summary>
///     Device settings for anything ending in "IO"
/// </summary>
public record IOAudioDeviceSetting
{
    /// <summary>
    ///     Device identifier.  Consist of id plus type.
    /// </summary>
    public required string                Id               { get; init; }
    /// <summary>
    /// Empty when the device has no WaveLink id; the default lets settings saved without this field
    /// still deserialize.
    /// </summary>
    public          string                WaveLinkDeviceId { get; init; } = string.Empty;
    public required string                Name             { get; init; }
    public          AudioDeviceType       DeviceType       { get; init; }
    public          string                FriendlyName     { get; init; } = string.Empty;
    /// <summary>
    /// Volume defaults to 1 and mute to false, so a device with no saved level loads unmuted at
    /// volume 1.
    /// </summary>
    public          float                 Volume           { get; init; } = 1;
    public          bool                  IsMuted          { get; init; } = false;
    /// <summary>
    /// Not required and has no default, so it is null when the saved data omits it.
    /// </summary>
    public          AudioDeviceSetting    AudioDeviceInfo  { get; init; }
    // WebSocket identity fields
    public          string                ContainerId      { get; init; } = string.Empty;
    /// <summary>
    /// Defaults to empty so settings written before these identity fields existed still load; empty
    /// means unknown.
    /// </summary>
    public          string                InstancePath     { get; init; } = string.Empty;
    public          string                StableId         { get; init; } = string.Empty;
}

/// <summary>
///     WebSocket device identity settings for persistence across device changes.
/// </summary>
public record WebSocketOutputDeviceIdentitySetting
{
    /// <summary>
    ///     Device identifier.  Consist of id plus type.
    /// </summary>
    public required string              Id               { get; init; }
    /// <summary>
    /// Required, so a saved identity with no endpoint id fails to deserialize instead of loading
    /// half-filled.
    /// </summary>
    public required string              EndpointId       { get; init; }
    /// <summary>
    /// The extra identity fields default to empty, which callers must read as not recorded.
    /// </summary>
    public          string              StableId         { get; init; } = string.Empty;
    public          string              WaveLinkDeviceId { get; init; } = string.Empty;
    public          string              InstancePath     { get; init; } = string.Empty;
    public          string              ContainerId      { get; init; } = string.Empty;
    public          string              Name             { get; init; } = string.Empty;
    public          AudioDeviceType     DeviceType       { get; init; }
}

/// <summary>
/// Represents an audio device setting with a unique identifier and display name.
/// </summary>
public record AudioDeviceSetting : IAudioDeviceInfo
{
    /// <summary>
    ///     Device identifier.  Consist of id plus type.
    /// </summary>
    public required string                Id         { get; init; }
    /// <summary>
    /// Id and Name are required, so System.Text.Json rejects an entry that lacks either one.
    /// </summary>
    public required string                Name       { get; init; }
}

/// <summary>
///     This is our output device settings
/// </summary>
public record MainOutputDeviceSettings
{
    /// <summary>
    ///     Device identifier.  Consist of id plus type.
    /// </summary>
    public required string                Id         { get; init; }
    public required string                Name       { get; init; }
    public required AudioDeviceType       AudioDeviceType     { get; init; }
    /// <summary>
    /// WaveDeviceType is read and written through WaveDeviceTypeJsonConverter rather than the
    /// default enum handling, so changing the converter changes the saved format.
    /// </summary>
    [JsonConverter(typeof(WaveDeviceTypeJsonConverter))]
    public required WaveDeviceType        WaveDeviceType     { get; init; }
}

/// <summary>
/// This includes information about our priority list
/// </summary>
public record MainOutputPriorityEntrySettings
{
    /// <summary>
    ///     Device identifier.  Consist of id plus type.
    /// </summary>
    public required string                Id         { get; init; }
    public required string                Name       { get; init; }
    public required AudioDeviceType       AudioDeviceType     { get; init; }
    /// <summary>
    /// Uses the same converter as MainOutputDeviceSettings so both records store WaveDeviceType in
    /// one format.
    /// </summary>
    [JsonConverter(typeof(WaveDeviceTypeJsonConverter))]
    public required WaveDeviceType        WaveDeviceType     { get; init; }
    /// <summary>
    /// Optional identity fields default to empty, so older priority entries without them still
    /// load.
    /// </summary>
    public          string                WaveLinkDeviceId { get; init; } = string.Empty;
    public          string                EndpointName { get; init; } = string.Empty;
    public          string                ContainerId { get; init; } = string.Empty;
    public          string                InstancePath { get; init; } = string.Empty;
    public          string                StableId { get; init; } = string.Empty;
}
