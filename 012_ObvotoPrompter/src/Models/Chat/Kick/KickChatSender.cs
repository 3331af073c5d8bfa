/*
 * Maps a chat sender's JSON (numeric id, username, optional slug, and an optional identity with
 * colour and badges) onto records, then turns the identity's badges into the renderer's badge
 * type.
 */
using System.Linq;
using System.Text.Json.Serialization;
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Models.Chat.Kick;

internal sealed record KickChatSender(
    [property: JsonPropertyName("id")] int Id,
    [property: JsonPropertyName("username")] string Username,
    [property: JsonPropertyName("slug")] string? Slug,
    [property: JsonPropertyName("identity")] KickChatIdentity? Identity);

internal sealed record KickChatIdentity(
    [property: JsonPropertyName("color")] string? Color,
    [property: JsonPropertyName("badges")] KickChatBadge[]? Badges);

internal sealed record KickChatBadge(
    [property: JsonPropertyName("type")] string? Type,
    [property: JsonPropertyName("text")] string? Text);

internal static class KickChatIdentityExtension
{
    internal static PrompterChatBadge[] ToPrompterChatBadges(this KickChatIdentity kickChatIdentity)
    {
        // A missing badges array yields an empty array instead of null. Each badge keeps its type
        // and text, and its third argument is always null.
        return (kickChatIdentity.Badges ?? [])
            .Select(badge => new PrompterChatBadge(badge.Type, badge.Text, null))
            .ToArray();
    }
}
