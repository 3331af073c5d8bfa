namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

using Obvoto.Prompter.Models.Chat;

/// <summary>
/// Extensions to convert Twitch moderation events to Prompter ChatRemoval values.
/// </summary>
internal static class TwitchChatModerationEventExtension
{
    /// <summary>
    /// Converts a Twitch message-delete event to a Prompter ChatRemoval.
    /// </summary>
    /// <param name="evt">The Twitch message-delete event.</param>
    /// <param name="sourceId">Source identifier to attribute the removal to.</param>
    /// <returns>A ChatMessageRemoval keyed by message ID.</returns>
    internal static ChatRemoval? ToChatRemoval(this TwitchChatMessageDeleteEvent evt, string sourceId) =>
        string.IsNullOrEmpty(evt.MessageId)
            ? null
            : new ChatMessageRemoval(sourceId, evt.MessageId);

    /// <summary>
    /// Converts a Twitch clear-user-messages event to a Prompter ChatRemoval.
    /// </summary>
    /// <param name="evt">The Twitch timeout/ban event.</param>
    /// <param name="sourceId">Source identifier to attribute the removal to.</param>
    /// <returns>A ChatUserMessagesRemoval keyed by user ID.</returns>
    internal static ChatRemoval? ToChatRemoval(this TwitchChatClearUserMessagesEvent evt, string sourceId) =>
        string.IsNullOrEmpty(evt.TargetUserId)
            ? null
            : new ChatUserMessagesRemoval(sourceId, evt.TargetUserId);
}
