/*
 * Holds the stream object nested in a Kick channel payload, with each JSON key mapped by a
 * System.Text.Json attribute.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Kick;

/// <summary>
/// StartTime is kept as the raw JSON string, so no date parsing happens here.
/// </summary>
internal sealed record KickChannelStream(
    [property: JsonPropertyName("is_live")] bool IsLive,
    [property: JsonPropertyName("is_mature")] bool IsMature,
    [property: JsonPropertyName("viewer_count")] int ViewerCount,
    [property: JsonPropertyName("language")] string Language,
    [property: JsonPropertyName("thumbnail")] string Thumbnail,
    [property: JsonPropertyName("start_time")] string StartTime,
    [property: JsonPropertyName("key")] string Key,
    [property: JsonPropertyName("url")] string Url,
    [property: JsonPropertyName("custom_tags")] string[] CustomTags
);
