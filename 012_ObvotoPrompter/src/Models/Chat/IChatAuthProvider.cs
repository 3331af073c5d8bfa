/*
 * Declares the chat sign-in contract: interactive authentication with a parent window, refreshing
 * and getting a valid token, adding authorization to HTTP request headers, saving a display name
 * and clearing the token. Token is nullable, so callers must handle the case where no token is
 * held.
 */
using Obvoto.Prompter.Services.Auth;
using System.Net.Http.Headers;
using Microsoft.UI;
using Windows.Security.Cryptography;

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
