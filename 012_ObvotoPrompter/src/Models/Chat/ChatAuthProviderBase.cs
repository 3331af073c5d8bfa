/*
 * Keeps one chat platform's persisted token in memory and in token storage, loading it in the
 * constructor and writing every later change through SetToken. GetValidTokenAsync returns the
 * cached token while it is outside a five-minute expiry margin. Otherwise it refreshes under a
 * one-slot semaphore, using the subclass's RefreshCoreAsync. A ChatAuthenticationException during
 * refresh flags the stored token as needing re-authentication. AuthorizeRequestAsync puts the
 * resulting token into request headers, which subclasses may shape by overriding SetAuthHeaders.
 */
namespace Obvoto.Prompter.Models.Chat;

using System.Net.Http.Headers;

using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Services.Auth;

using Microsoft.UI;

internal abstract class ChatAuthProviderBase : IChatAuthProvider, IDisposable
{
    private readonly ITokenStorageService _tokenStorage;
    private readonly ChatPlatform _platform;
    private readonly SemaphoreSlim _refreshLock = new(1, 1);
    /// <summary>
    /// Volatile so the lock-free fast path in GetValidTokenAsync reads the latest token written by
    /// SetToken or ClearToken.
    /// </summary>
    private volatile PersistedToken? _token;

    protected readonly TimeProvider TimeProvider;

    protected ChatAuthProviderBase(ITokenStorageService tokenStorage, TimeProvider timeProvider, ChatPlatform provider)
    {
        this._tokenStorage = tokenStorage;
        this._platform = provider;
        this._token = this._tokenStorage.Load(this._platform);
        TimeProvider = timeProvider;
    }

    public PersistedToken? Token => this._token;
    public abstract Task AuthenticateAsync(WindowId parentWindowId, CancellationToken cancellationToken = default);
    public async Task<PersistedToken> RefreshAsync(CancellationToken cancellationToken = default)
    {
        // Refreshing needs an existing token; after ClearToken, or when storage held none, this
        // throws instead of calling RefreshCoreAsync.
        var currentToken = this._token
            ?? throw new ChatAuthenticationException("No token to refresh.");

        try
        {
            var refreshed = await this.RefreshCoreAsync(currentToken, cancellationToken);
            this.SetToken(refreshed);
            return refreshed;
        }
        catch (ChatAuthenticationException)
        {
            // Only authentication failures set NeedsReauth; the rethrow still reports the failure
            // to the caller, and other exception types propagate without touching the token.
            this.MarkNeedsReauth();
            throw;
        }
    }

    public void MarkNeedsReauth()
    {
        if (this._token is null)
        {
            return;
        }

        // The record copy goes through SetToken, so the flag is persisted and not only held in
        // memory.
        this.SetToken(this._token with { NeedsReauth = true });
    }
    public async Task<PersistedToken> GetValidTokenAsync(CancellationToken cancellationToken = default)
    {
        var token = this._token;
        // Fast path without the lock: a token outside the five-minute margin is returned at once,
        // so most calls never wait on the semaphore.
        if (token is not null && !token.IsExpiringSoon(this.TimeProvider, TimeSpan.FromMinutes(5)))
        {
            return token;
        }

        await this._refreshLock.WaitAsync(cancellationToken);
        try
        {
            // Re-read after acquiring the lock: callers that queued behind a refresh now see the
            // refreshed token and return it instead of refreshing again.
            token = this._token;
            if (token is not null && !token.IsExpiringSoon(this.TimeProvider, TimeSpan.FromMinutes(5)))
            {
                return token;
            }

            if (token is null)
            {
                throw new ChatAuthenticationException("Not authenticated. Call AuthenticateAsync first.");
            }

            return await this.RefreshAsync(cancellationToken);
        }
        finally
        {
            this._refreshLock.Release();
        }
    }
    public async Task AuthorizeRequestAsync(HttpRequestHeaders headers, CancellationToken cancellationToken = default)
    {
        var token = await this.GetValidTokenAsync(cancellationToken);
        this.SetAuthHeaders(headers, token);
    }

    protected abstract Task<PersistedToken> RefreshCoreAsync(PersistedToken currentToken, CancellationToken cancellationToken);

    protected virtual void SetAuthHeaders(HttpRequestHeaders headers, PersistedToken token)
    {
        headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
    }
    protected void SetToken(PersistedToken token)
    {
        // Storage is written before the field, so if Save throws, the in-memory token stays as it
        // was.
        this._tokenStorage.Save(this._platform, token);
        this._token = token;
    }
    public void SaveDisplayName(string displayName)
    {
        if (this._token is null)
        {
            return;
        }

        this.SetToken(this._token with { DisplayName = displayName });
    }
    public void ClearToken()
    {
        this._tokenStorage.Delete(this._platform);
        this._token = null;
    }
    public void Dispose() => this._refreshLock.Dispose();
    /// <summary>
    /// Builds an exception message from an OAuth token result; a missing Failure is reported as an
    /// undeserializable response.
    /// </summary>
    protected static string DescribeTokenFailure(string request, global::Microsoft.Security.Authentication.OAuth.TokenRequestResult result)
    {
        var failure = result.Failure;
        if (failure is null)
        {
            return request + " response could not be deserialized.";
        }

        return $"{request} failed ({failure.Kind}): {failure.Error} — {failure.ErrorDescription}";
    }
}
