using System.Net.Http;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat.Kick;
using Obvoto.Prompter.Models.Chat.Twitch;
using Obvoto.Prompter.Models.Chat.YouTube;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// Factory for creating chat client instances.
/// </summary>
sealed class ChatClientFactory(HttpClient httpClient, ILoggerFactory loggerFactory) : IChatClientFactory
{
    /// <summary>
    /// Creates a chat client for the specified platform.
    /// </summary>
    public IChatClient Create(ChatPlatform platform, IChatAuthProvider chatAuthProvider)
        => platform switch
        {
            ChatPlatform.Twitch => new TwitchChatClient(chatAuthProvider, httpClient),
            ChatPlatform.YouTube => new YouTubeChatClient(chatAuthProvider),
            ChatPlatform.Kick => new KickChatClient(httpClient,
                loggerFactory.CreateLogger<KickChatClient>()),
            _ => throw new ArgumentOutOfRangeException(nameof(platform))
        };
}
