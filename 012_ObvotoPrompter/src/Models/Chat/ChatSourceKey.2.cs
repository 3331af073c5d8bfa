/*
 * Declares a chat auth provider that holds a persisted token and can authenticate against a parent
 * window, refresh, return a valid token or authorize request headers. A factory builds a chat
 * client for each platform from such a provider.
 */
using System.Net.Http.Headers;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Services.Auth;
using Microsoft.UI;

namespace Obvoto.Prompter.Models.Chat;

internal interface IChatAuthProvider : IDisposable
{
    PersistedToken? Token { get; }
    Task AuthenticateAsync(WindowId parentWindowId, CancellationToken cancellationToken = default);
    Task<PersistedToken> RefreshAsync(CancellationToken cancellationToken = default);
    Task<PersistedToken> GetValidTokenAsync(CancellationToken cancellationToken = default);
    Task AuthorizeRequestAsync(HttpRequestHeaders headers, CancellationToken cancellationToken = default);
    
    void SaveDisplayName(string displayName);
    void ClearToken();
}

internal interface IChatClientFactory
{
    IChatClient Create(ChatPlatform platform, IChatAuthProvider chatAuthProvider);
}
