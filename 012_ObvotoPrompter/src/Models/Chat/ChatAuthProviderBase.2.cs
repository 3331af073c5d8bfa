using System.Net.Http.Headers;
using Microsoft.Security.Authentication.OAuth;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Services.Auth;
using Microsoft.UI;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// Shared plumbing for the per-platform OAuth providers backed by a <see cref="ITokenStorageService"/>:
/// token loading from the store, persistence, single-flight refresh, and the
/// <see cref="GetValidTokenAsync"/> guard that refreshes tokens close to expiry.
/// Subclasses supply the refresh-grant specifics and the platform's interactive
/// authentication flow.
/// </summary>
abstract class ChatAuthProviderBase : IChatAuthProvider, IDisposable
{
    readonly ITokenStorageService _tokenStorageService;
    readonly ChatPlatform _provider;
    readonly SemaphoreSlim _refreshLock = new(1, 1);

    /// <summary>
    /// Volatile so the lock-free read in GetValidTokenAsync sees the latest token written by
    /// SetToken on another thread.
    /// </summary>
    volatile PersistedToken? _token;

    protected readonly TimeProvider TimeProvider;

    protected ChatAuthProviderBase(ITokenStorageService tokenStorage, TimeProvider timeProvider, ChatPlatform provider)
    {
        _tokenStorageService = tokenStorage;
        _provider = provider;
        // Any token saved earlier for this platform is loaded at construction, so no sign-in is
        // needed when one is already stored.
        _token = _tokenStorageService.Load(_provider);
        TimeProvider = timeProvider;
    }

    public PersistedToken? Token => _token;

    public abstract Task AuthenticateAsync(WindowId parentWindowId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Runs the platform refresh grant against <paramref name="currentToken"/>'s refresh
    /// token, throwing <see cref="ChatAuthenticationException"/> on failure.
    /// </summary>
    protected abstract Task<PersistedToken> RefreshCoreAsync(PersistedToken currentToken, CancellationToken cancellationToken);

    /// <summary>
    /// Refreshes the persisted token. If the refresh fails with a
    /// <see cref="ChatAuthenticationException"/>, the token is marked as needing
    /// re-authentication before the exception is rethrown.
    /// </summary>
    public async Task<PersistedToken> RefreshAsync(CancellationToken cancellationToken = default)
    {
        PersistedToken currentToken = _token
            ?? throw new ChatAuthenticationException("No token to refresh.");

        try
        {
            PersistedToken refreshed = await RefreshCoreAsync(currentToken, cancellationToken);
            SetToken(refreshed);
            return refreshed;
        }
        catch (ChatAuthenticationException)
        {
            MarkNeedsReauth();
            throw;
        }
    }

    /// <summary>
    /// Marks the persisted token as needing user re-authentication.
    /// </summary>
    public void MarkNeedsReauth()
    {
        if (_token is null)
        {
            return;
        }

        // Records are immutable; the copy keeps the access and refresh tokens and only sets the
        // flag, which is then saved.
        SetToken(_token with { NeedsReauth = true });
    }

    /// <summary>
    /// Returns a valid token, refreshing if close to expiry. The refresh runs under a
    /// lock so concurrent callers share a single refresh.
    /// </summary>
    public async Task<PersistedToken> GetValidTokenAsync(CancellationToken cancellationToken = default)
    {
        PersistedToken? token = _token;

        // Fast path without the lock. The token is still used when it has more than five minutes
        // left before expiry.
        if (token is not null && !token.IsExpiringSoon(TimeProvider, TimeSpan.FromMinutes(5)))
        {
            return token;
        }

        // Only one refresh runs at a time; callers that queue here re-read the token below,
        // because the first holder may already have refreshed it.
        await _refreshLock.WaitAsync(cancellationToken);

        try
        {
            // Re-read after acquiring the lock so a refresh finished by another caller is reused
            // instead of running the refresh grant a second time.
            token = _token;

            if (token is not null && !token.IsExpiringSoon(TimeProvider, TimeSpan.FromMinutes(5)))
            {
                return token;
            }

            if (token is null)
            {
                throw new ChatAuthenticationException("Not authenticated. Call AuthenticateAsync first.");
            }

            // RefreshAsync marks the token NeedsReauth when the refresh grant throws
            // ChatAuthenticationException, so a failed refresh here also flags the account for
            // sign-in.
            return await RefreshAsync(cancellationToken);
        }
        finally
        {
            _refreshLock.Release();
        }
    }

    /// <summary>
    /// Authorizes the outgoing headers with a valid access token.
    /// </summary>
    public async Task AuthorizeRequestAsync(HttpRequestHeaders headers, CancellationToken cancellationToken = default)
    {
        PersistedToken token = await GetValidTokenAsync(cancellationToken);
        SetAuthHeaders(headers, token);
    }

    protected virtual void SetAuthHeaders(HttpRequestHeaders headers, PersistedToken token)
    {
        headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
    }

    protected void SetToken(PersistedToken token)
    {
        // The store is written before the field changes, so if Save throws, the in-memory token
        // stays the same as the last stored one.
        _tokenStorageService.Save(_provider, token);
        _token = token;
    }

    /// <summary>
    /// Overwrites the persisted token's display name with one fetched from the platform API,
    /// without touching the access/refresh tokens. No-op when no token is loaded.
    /// </summary>
    public void SaveDisplayName(string displayName)
    {
        if (_token is null)
        {
            return;
        }

        SetToken(_token with { DisplayName = displayName });
    }

    public void ClearToken()
    {
        _tokenStorageService.Delete(_provider);
        _token = null;
    }

    public void Dispose() => _refreshLock.Dispose();

    protected static string DescribeTokenFailure(string request, TokenRequestResult result)
    {
        // A null Failure means the response could not be deserialized, so it gets its own message.
        TokenFailure? failure = result.Failure;

        if (failure is null)
        {
            return $"{request} response could not be deserialized.";
        }

        return $"{request} failed ({failure.Kind}): {failure.Error} — {failure.ErrorDescription}";
    }
}
