namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

using Obvoto.Prompter.Rendering;

/// <summary>
/// Extensions to convert Twitch reply data to Prompter reply data.
/// </summary>
internal static class TwitchChatReplyExtension
{
    /// <summary>
    /// Converts Twitch reply data to Prompter reply data.
    /// </summary>
    /// <param name="twitchChatReply">Twitch reply data to convert.</param>
    /// <returns>Prompter compatible reply data.</returns>
    internal static PrompterChatReplyData ToPrompterChatReplyData(this TwitchChatReply twitchChatReply) =>
        new(twitchChatReply.ParentMessageId, twitchChatReply.ParentUserLogin, twitchChatReply.ParentUserName, twitchChatReply.ParentMessageBody);
}
