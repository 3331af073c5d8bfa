using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// Helix users lookup; users arrive in the top-level "data" array.
/// </summary>
internal sealed record TwitchUsersResponse([property: JsonPropertyName("data")] TwitchUser[] Data);

internal sealed record TwitchUser(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("login")] string Login,
    [property: JsonPropertyName("display_name")] string DisplayName,
    [property: JsonPropertyName("profile_image_url")] string ProfileImageUrl);

/// <summary>
/// A live stream of the Helix streams lookup; a channel that is offline has no entry.
/// </summary>
internal sealed record TwitchStream(
    [property: JsonPropertyName("user_id")] string UserId,
    [property: JsonPropertyName("viewer_count")] int ViewerCount);

/// <summary>
/// A chat badge set of the Helix badges lookup, one entry per version of the badge.
/// </summary>
internal sealed record TwitchChatBadgeSet(
    [property: JsonPropertyName("set_id")] string SetId,
    [property: JsonPropertyName("versions")] TwitchChatBadgeVersion[] Versions);

internal sealed record TwitchChatBadgeVersion(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("image_url_1x")] string ImageUrl1x,
    [property: JsonPropertyName("title")] string Title);
