using System.Net.Http;
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat.Kick;
using Obvoto.Prompter.Models.Chat.Twitch;
using Obvoto.Prompter.Models.Chat.YouTube;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// Constructs the per-platform <see cref="IChatPlatformProvider"/> with
/// each provider's own OAuth <see cref="IChatAuthProvider"/>.
/// </summary>
sealed class ChatPlatformProviderFactory(HttpClient httpClient, IApplicationConfiguration applicationConfiguration, ILoggerFactory loggerFactory) : IChatPlatformProviderFactory
{
    /// <inheritdoc />
    public IChatPlatformProvider Create(ChatPlatform platform, IChatAuthProvider chatAuthProvider)
        => platform switch
        {
            ChatPlatform.Twitch => new TwitchChatPlatformProvider(chatAuthProvider, httpClient,
                loggerFactory.CreateLogger<TwitchChatPlatformProvider>()),

            ChatPlatform.Kick => new KickChatPlatformProvider(chatAuthProvider, httpClient,
                loggerFactory.CreateLogger<KickChatPlatformProvider>()),

            ChatPlatform.YouTube => new YouTubeChatPlatformProvider(chatAuthProvider, applicationConfiguration,
                loggerFactory.CreateLogger<YouTubeChatPlatformProvider>()),

            _ => throw new ArgumentOutOfRangeException(nameof(platform))
        };
}
