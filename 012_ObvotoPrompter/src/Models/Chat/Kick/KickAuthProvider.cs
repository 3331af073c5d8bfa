using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Services.Auth;
using Obvoto.Studio.Common.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Security.Authentication.OAuth;

namespace Obvoto.Prompter.Models.Chat.Kick;

/// <summary>
/// Kick OAuth implementation. Uses the Authorization Code flow with PKCE and client secret, as
/// the Twitch provider does; the Kick API calls of <see cref="KickChatPlatformProvider"/> carry its
/// bearer token.
/// </summary>
internal sealed class KickAuthProvider(
    ITokenStorageService tokenStorage,
    TimeProvider timeProvider,
    HttpClient httpClient,
    ILogger<KickAuthProvider> logger)
    : ChatAuthProviderBase(tokenStorage, timeProvider, Datatypes.Enums.ChatPlatform.Kick)
{
    private static readonly string _clientId = ObfuscatedSecret.Reveal("KICK_CLIENT_ID_PLACEHOLDER");

    private static readonly string _clientSecret = ObfuscatedSecret.Reveal("KICK_CLIENT_SECRET_PLACEHOLDER");

    private const string _authorizationUri = "https://id.kick.com/oauth/authorize";
    private const string _tokenUri = "https://id.kick.com/oauth/token";
    private const string _redirectUri = "https://oauth-redirect.example/app/auth/kick";

    /// <summary>
    /// Like the other providers, every failure of the flow is logged and swallowed; only a saved
    /// token shows success.
    /// </summary>
    public override async Task AuthenticateAsync(Microsoft.UI.WindowId parentWindowId, CancellationToken cancellationToken = default)
    {
        try
        {
            AuthRequestParams authRequestParams = AuthRequestParams.CreateForAuthorizationCodeRequest(_clientId, new Uri(_redirectUri));
            // The users and channels endpoints need these two scopes.
            authRequestParams.Scope = "user:read channel:read";

            AuthRequestResult result = await OAuth2Manager.RequestAuthWithParamsAsync(
                parentWindowId,
                new Uri(_authorizationUri),
                authRequestParams).AsTask(cancellationToken);

            if (result.Response is not AuthResponse authResponse)
            {
                logger.LogWarning("Kick: OAuth2 did not return an AuthResponse — no token saved.");
                return;
            }

            // The token endpoint must receive the verifier created with the authorization request.
            string codeVerifier = TokenRequestParams.CreateForAuthorizationCodeRequest(authResponse).CodeVerifier;
            PersistedToken token = await RequestTokenAsync(
            [
                new("grant_type", "authorization_code"),
                new("code", authResponse.Code),
                new("code_verifier", codeVerifier),
                new("redirect_uri", _redirectUri),
            ], null, cancellationToken);
            SetToken(token);
            logger.LogInformation("Kick: new token saved (expires at {ExpiresAt})", token.ExpiresAt);
        }
        catch (Exception exc) when (exc is TimeoutException or OperationCanceledException)
        {
            logger.LogDebug(exc, "Kick authentication was canceled or timed out");
        }
        catch (Exception exc)
        {
            logger.LogError(exc, "Kick authentication failed");
        }
    }

    /// <inheritdoc/>
    protected override async Task<PersistedToken> RefreshCoreAsync(PersistedToken currentToken, CancellationToken cancellationToken)
        => await RequestTokenAsync(
        [
            new("grant_type", "refresh_token"),
            new("refresh_token", currentToken.RefreshToken ?? string.Empty),
        ], currentToken.DisplayName, cancellationToken);

    /// <summary>
    /// Posts one token request. A refresh token that Kick rejects (400 or 401) is permanent and
    /// surfaces as <see cref="ChatAuthenticationException"/>, so the user signs in again.
    /// </summary>
    private async Task<PersistedToken> RequestTokenAsync(KeyValuePair<string, string>[] grant, string? displayName, CancellationToken cancellationToken)
    {
        FormUrlEncodedContent content = new(
        [
            new("client_id", _clientId),
            new("client_secret", _clientSecret),
            .. grant,
        ]);

        // Taken before the POST, so the computed expiry falls slightly early, never late.
        DateTimeOffset requestedAt = TimeProvider.GetUtcNow();
        using HttpResponseMessage response = await httpClient.PostAsync(_tokenUri, content, cancellationToken);
        if (response.StatusCode is System.Net.HttpStatusCode.BadRequest or System.Net.HttpStatusCode.Unauthorized)
        {
            throw new ChatAuthenticationException(
                $"Kick token request rejected ({(int)response.StatusCode}).",
                await response.ToHttpRequestExceptionAsync(cancellationToken));
        }

        await response.EnsureSuccessStatusCodeWithBodyAsync(cancellationToken);
        KickTokenResponse tokenResponse = JsonSerializer.Deserialize<KickTokenResponse>(await response.Content.ReadAsStringAsync(cancellationToken))
            ?? throw new ChatAuthenticationException("Kick token response could not be deserialized.");

        return new PersistedToken(
            tokenResponse.AccessToken,
            tokenResponse.RefreshToken,
            tokenResponse.ExpiresIn,
            requestedAt,
            (tokenResponse.Scope ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries),
            displayName);
    }

    /// <summary>Kick's <c>POST /oauth/token</c> response; the scopes come as one space-separated string.</summary>
    private sealed record KickTokenResponse(
        [property: JsonPropertyName("access_token")] string AccessToken,
        [property: JsonPropertyName("refresh_token")] string RefreshToken,
        [property: JsonPropertyName("expires_in")] double ExpiresIn,
        [property: JsonPropertyName("scope")] string? Scope);
}
