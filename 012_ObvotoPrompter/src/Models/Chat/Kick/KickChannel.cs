using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Kick;

/// <summary>
/// Kick channel payload.
/// </summary>
internal sealed record KickChannel(
    [property: JsonPropertyName("broadcaster_user_id")] int BroadcasterUserId,
    [property: JsonPropertyName("slug")] string Slug,
    [property: JsonPropertyName("stream_title")] string StreamTitle,
    [property: JsonPropertyName("channel_description")] string ChannelDescription,
    [property: JsonPropertyName("banner_picture")] string BannerPicture,
    [property: JsonPropertyName("active_subscribers_count")] int ActiveSubscribersCount,
    [property: JsonPropertyName("canceled_subscribers_count")] int CanceledSubscribersCount,
    [property: JsonPropertyName("category")] KickCategory Category,
    [property: JsonPropertyName("stream")] KickChannelStream Stream
);
