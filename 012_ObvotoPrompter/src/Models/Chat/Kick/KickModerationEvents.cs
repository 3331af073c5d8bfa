/*
 * Turns two moderation payloads, a deleted message and a banned user, into removal records tagged
 * with the caller's source id. A payload with no usable target gives null instead.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Kick;

internal sealed record KickMessageDeletedEvent([property:JsonPropertyName("message")] KickMessageReference Message);

internal sealed record KickMessageReference([property:JsonPropertyName("id")] string Id);

internal sealed record KickUserBannedEvent([property:JsonPropertyName("user")] KickBannedUser User);

internal sealed record KickBannedUser([property:JsonPropertyName("id")] int Id);

internal static class KickModerationEventExtension
{
    internal static ChatRemoval? ToChatRemoval(this KickMessageDeletedEvent evt, string sourceId)
    {
        string? messageId = evt.Message?.Id;
        // A null message or a null or empty id leaves nothing to match, so no removal is made.
        if (string.IsNullOrEmpty(messageId))
        {
            return null;
        }
        return new ChatMessageRemoval(sourceId, messageId);
    }

    internal static ChatRemoval? ToChatRemoval(this KickUserBannedEvent evt, string sourceId)
    {
        if(evt.User is not { } bannedUser)
        {
            return null;
        }
        // Invariant culture keeps the id as plain digits, so 1234 becomes "1234" in any locale.
        return new ChatUserMessagesRemoval(sourceId, bannedUser.Id.ToString(System.Globalization.CultureInfo.InvariantCulture));
    }
}
