/*
 * Builds a new chat client for a platform on each call. All clients share one HttpClient, and each
 * gets a logger typed to its own class. Twitch uses the auth provider directly, YouTube wraps it
 * in a YouTubeLiveChatApi, and Kick gets no auth provider at all.
 */
namespace Obvoto.Prompter.Models.Chat;

using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat.Kick;
using Obvoto.Prompter.Models.Chat.Twitch;
using Obvoto.Prompter.Models.Chat.YouTube;

using global::Obvoto.BaseClasses.WinUI.Localization;

using Microsoft.Extensions.Logging;

/// <summary>Default <see cref="IChatClientFactory"/> implementation.</summary>
internal sealed class ChatClientFactory(System.Net.Http.HttpClient httpClient, ILoggerFactory loggerFactory, ILocalizationManager localization) : IChatClientFactory
{
    private readonly System.Net.Http.HttpClient _httpClient = httpClient;
    private readonly ILoggerFactory _loggerFactory = loggerFactory;
    private readonly ILocalizationManager _localization = localization;

    public IChatClient Create(ChatPlatform platform, IChatAuthProvider chatAuthProvider)
    {
        // Any platform value without a case here, such as a future enum member, throws
        // ArgumentOutOfRangeException instead of returning null.
        return platform switch
        {
            ChatPlatform.Twitch => new TwitchChatClient(chatAuthProvider, this._httpClient, this._loggerFactory.CreateLogger<TwitchChatClient>()),
            ChatPlatform.YouTube => new YouTubeChatClient(new YouTubeLiveChatApi(chatAuthProvider), this._localization, this._loggerFactory.CreateLogger<YouTubeChatClient>(), null),
            ChatPlatform.Kick => new KickChatClient(this._httpClient, this._loggerFactory.CreateLogger<KickChatClient>()),
            _ => throw new ArgumentOutOfRangeException(nameof(platform)),
        };
    }
}
