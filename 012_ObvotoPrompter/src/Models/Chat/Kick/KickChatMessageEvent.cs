using System.Text.Json.Serialization;
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Models.Chat.Kick;

/// <summary>
/// Represents the Pusher channel event data received when a new chat message is posted on Kick.
/// </summary>
internal sealed record KickChatMessageEvent(
        [property: JsonPropertyName("id")]
        string Id,
        [property: JsonPropertyName("content")]
        string Content,
        [property: JsonPropertyName("sender")]
        KickChatSender Sender,
        [property: JsonPropertyName("metadata")]
        KickChatMessageMetadata? Metadata = null,
        [property: JsonPropertyName("replies_to")]
        KickChatRepliesTo? RepliesTo = null);


/// <summary>
/// Contains metadata about a Kick chat message, including the original message
/// being referenced.
/// </summary>
internal sealed record KickChatMessageMetadata(
        [property: JsonPropertyName("original_sender")]
        KickChatOriginalSender? OriginalSender,
        [property: JsonPropertyName("original_message")]
        KickChatOriginalMessage? OriginalMessage);


/// <summary>
/// Identifies the user who wrote the original message being quoted/replied to.
/// </summary>
internal sealed record KickChatOriginalSender([property: JsonPropertyName("username")] string Username);


/// <summary>
/// Contains the identity and text content of the original message that
/// a Kick chat message is replying to.
/// </summary>
internal sealed record KickChatOriginalMessage(
        [property: JsonPropertyName("id")] string Id,
        [property: JsonPropertyName("content")] string Content);


/// <summary>
/// Identifies the message that a Kick chat message is replying to,
/// including its ID, the original text content, and the original sender.
/// </summary>
internal sealed record KickChatRepliesTo(
        [property: JsonPropertyName("message_id")]
        string MessageId,
        [property: JsonPropertyName("content")]
        string Content,
        [property: JsonPropertyName("sender")]
        KickChatOriginalSender Sender);

/// <summary>
/// Extension methods for <see cref="KickChatMessageEvent"/> to convert it
/// into a <see cref="PrompterChatReplyData"/> when the message is a reply.
/// </summary>
internal static class KickChatMessageEventExtension
{
    /// <summary>
    /// Converts a <see cref="KickChatMessageEvent"/> into a <see cref="PrompterChatReplyData"/>
    /// if the message is a reply (contains metadata or replies_to information).
    /// A <c>null</c> return value indicates the message is not a reply.
    /// </summary>
    /// <param name="kickChatMessageEvent">The Kick chat message event to convert.</param>
    /// <returns>
    /// A <see cref="PrompterChatReplyData"/> containing the reply information,
    /// or <c>null</c> if neither the metadata nor the replies_to information
    /// carries a complete reference to the original message.
    /// </returns>
    internal static PrompterChatReplyData? ToPrompterChatReplyData(this KickChatMessageEvent kickChatMessageEvent)
    {
        // Metadata is checked first, so it wins when an event carries both metadata and
        // replies_to. Both the original sender and the original message must be present. If either
        // is missing, the check falls through to replies_to instead of returning a half-filled
        // reply.
        if (kickChatMessageEvent.Metadata is { OriginalSender: { } originalSender, OriginalMessage: { } originalMessage })
        {
            // The event gives only a username, so the same value fills both sender arguments.
            return new PrompterChatReplyData(originalMessage.Id, originalSender.Username, originalSender.Username, originalMessage.Content);
        }

        // Only the nested sender is checked here. The message ID and content are used as
        // deserialized.
        if (kickChatMessageEvent.RepliesTo is { Sender: { } repliesToSender } repliesTo)
        {
            return new PrompterChatReplyData(repliesTo.MessageId, repliesToSender.Username, repliesToSender.Username, repliesTo.Content);
        }

        // A plain message ends up here. So does one whose metadata has only an original sender and
        // which has no replies_to with a sender.
        return null;
    }
}
