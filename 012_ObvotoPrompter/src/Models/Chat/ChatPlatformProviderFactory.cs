/*
 * Builds the chat provider for a requested platform, passing the caller's auth provider plus
 * dependencies captured once at construction. Twitch and Kick providers get the shared HttpClient,
 * while YouTube gets the application configuration instead. Each provider gets a logger typed to
 * its own class.
 */
using System.Net.Http;
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat.Kick;
using Obvoto.Prompter.Models.Chat.Twitch;
using Obvoto.Prompter.Models.Chat.YouTube;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// Default factory for <see cref="IChatPlatformProvider"/> instances.
/// </summary>
internal sealed class ChatPlatformProviderFactory : IChatPlatformProviderFactory
{
    /// <summary>
    /// This one HttpClient instance is shared by every Twitch and Kick provider this factory
    /// creates.
    /// </summary>
    private readonly HttpClient httpClient;
    private readonly IApplicationConfiguration applicationConfiguration;
    private readonly ILoggerFactory loggerFactory;

    public ChatPlatformProviderFactory(HttpClient httpClient, IApplicationConfiguration applicationConfiguration, ILoggerFactory loggerFactory)
    {
        this.httpClient = httpClient;
        this.applicationConfiguration = applicationConfiguration;
        this.loggerFactory = loggerFactory;
    }

    /// <inheritdoc/>
    public IChatPlatformProvider Create(ChatPlatform platform, IChatAuthProvider chatAuthProvider)
    {
        // Any value without a matching case throws ArgumentOutOfRangeException naming the
        // parameter. This includes integers cast to the enum.
        return platform switch
        {
            ChatPlatform.Twitch => new TwitchChatPlatformProvider(chatAuthProvider, httpClient, loggerFactory.CreateLogger<TwitchChatPlatformProvider>()),
            ChatPlatform.Kick => new KickChatPlatformProvider(chatAuthProvider, httpClient, loggerFactory.CreateLogger<KickChatPlatformProvider>()),
            ChatPlatform.YouTube => new YouTubeChatPlatformProvider(chatAuthProvider, applicationConfiguration, loggerFactory.CreateLogger<YouTubeChatPlatformProvider>()),
            _ => throw new System.ArgumentOutOfRangeException(nameof(platform))
        };
    }
}
