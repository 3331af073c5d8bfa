/*
 * Obtains and renews Twitch user tokens for the chat features. AuthenticateAsync runs the OAuth2
 * authorization-code request through OAuth2Manager, parented to the given window. It then posts
 * the returned code, the PKCE verifier and the client secret to the token endpoint and stores the
 * result with SetToken. RefreshCoreAsync posts the refresh token to the same endpoint and builds a
 * new PersistedToken that keeps the earlier display name. Both token requests parse the reply into
 * TwitchTokenResponse, whose scope field accepts either an array or a single string.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Services.Auth;
using Obvoto.Studio.Common.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Security.Authentication.OAuth;

namespace Obvoto.Prompter.Models.Chat.Twitch;

/// <summary>
/// Twitch OAuth implementation. Uses the Authorization Code flow
/// with client secret.
/// </summary>
internal sealed class TwitchAuthProvider : ChatAuthProviderBase
{
    /// <summary>Twitch Client ID.</summary>
    private static readonly string _clientId = ObfuscatedSecret.Reveal("TWITCH_CLIENT_ID_PLACEHOLDER");

    /// <summary>Twitch Client Secret.</summary>
    private static readonly string _clientSecret = ObfuscatedSecret.Reveal("TWITCH_CLIENT_SECRET_PLACEHOLDER");

    /// <summary>
    /// Injected and shared, so this class never disposes it; both token requests go through it.
    /// </summary>
    private readonly HttpClient _httpClient;
    private readonly ILogger<TwitchAuthProvider> _logger;
    private const string _authorizationUri = "https://id.twitch.tv/oauth2/authorize";
    private const string _tokenUri = "https://id.twitch.tv/oauth2/token";
    /// <summary>
    /// The same constant goes into the authorization request and the code exchange, and the token
    /// endpoint expects the two redirect values to match.
    /// </summary>
    private const string _redirectUri = "https://oauth-redirect.example/app/auth/twitch";

    /// <summary>
    /// Initializes a new instance of <see cref="TwitchAuthProvider"/>.
    /// </summary>
    /// <param name="tokenStorage">Token persistence service.</param>
    /// <param name="timeProvider">Time provider for testable timestamping.</param>
    /// <param name="httpClient">Shared HTTP client for token endpoint requests.</param>
    /// <param name="logger">Logger instance.</param>
    public TwitchAuthProvider(
        ITokenStorageService tokenStorage,
        TimeProvider timeProvider,
        HttpClient httpClient,
        ILogger<TwitchAuthProvider> logger)
        : base(tokenStorage, timeProvider, Datatypes.Enums.ChatPlatform.Twitch)
    {
        _httpClient = httpClient;
        _logger = logger;
    }

    /// <inheritdoc/>
    public override async Task AuthenticateAsync(Microsoft.UI.WindowId parentWindowId, CancellationToken cancellationToken = default)
    {
        // No exception escapes this method. Cancellation and timeouts are logged at debug level,
        // anything else at error level, and the method returns normally in every case.
        _logger.LogDebug("Twitch: starting OAuth authentication flow");
        try
        {
            await AuthenticateAsyncInternal(parentWindowId, cancellationToken);
            _logger.LogInformation("Twitch: OAuth authentication flow completed");
        }
        catch (Exception exc) when (exc is TimeoutException or OperationCanceledException)
        {
            // canceled or timed out
            _logger.LogDebug(exc, "Twitch authentication was canceled or timed out");
        }
        catch (Exception exc)
        {
            _logger.LogError(exc, "Twitch authentication failed");
        }
    }

    /// <summary>
    /// Internal unified authentication flow.
    /// </summary>
    private async Task AuthenticateAsyncInternal(Microsoft.UI.WindowId parentWindowId, CancellationToken cancellationToken)
    {
        // The verifier that goes with this request is recovered later from the response rather
        // than kept here.
        AuthRequestParams authRequestParams = AuthRequestParams.CreateForAuthorizationCodeRequest(_clientId, new Uri(_redirectUri));
        // OAuth scopes are space-separated in one string.
        authRequestParams.Scope = "user:read:email user:read:chat";

        _logger.LogDebug("Twitch: requesting OAuth2 authorization (redirect URI: {RedirectUri})", _redirectUri);
        // AsTask(cancellationToken) lets the caller's token abandon the wait. That surfaces as
        // OperationCanceledException, which AuthenticateAsync catches.
        AuthRequestResult result = await OAuth2Manager.RequestAuthWithParamsAsync(
            parentWindowId,
            new Uri(_authorizationUri),
            authRequestParams).AsTask(cancellationToken);
        _logger.LogDebug(
            "Twitch: OAuth2 request returned, response type: {ResponseType}",
            result.Response?.GetType().Name ?? "(null)");

        // Any other outcome, including a null response, leaves the currently stored token
        // untouched.
        if (result.Response is AuthResponse authResponse)
        {
            _logger.LogDebug("Twitch: exchanging authorization code for token");
            // Building TokenRequestParams from the response yields the verifier matching the
            // challenge sent with the request, so the exchange can prove it began this flow.
            string codeVerifier = TokenRequestParams.CreateForAuthorizationCodeRequest(authResponse).CodeVerifier;
            // If the exchange throws, SetToken is never reached and the error ends up in
            // AuthenticateAsync's error handler.
            PersistedToken token = await ExchangeCodeAsync(authResponse, codeVerifier, cancellationToken);
            SetToken(token);
            _logger.LogInformation("Twitch: new token saved (expires at {ExpiresAt})", token.ExpiresAt);
        }
        else
        {
            _logger.LogWarning("Twitch: OAuth2 did not return an AuthResponse — no token saved. Response: {Response}", result.Response?.ToString() ?? "(null)");
        }
    }

    /// <inheritdoc/>
    protected override void SetAuthHeaders(HttpRequestHeaders headers, PersistedToken token)
    {
        // The base headers are applied first, so the Client-Id added below sits alongside them.
        base.SetAuthHeaders(headers, token);

        // Twitch requires the Client-Id header on all Helix API calls.
        headers.Remove("Client-Id");
        // The Remove just before this keeps a single Client-Id value when the same headers object
        // is prepared more than once. The Boolean result is discarded.
        _ = headers.TryAddWithoutValidation("Client-Id", _clientId);
    }

    /// <inheritdoc/>
    protected override async Task<PersistedToken> RefreshCoreAsync(PersistedToken currentToken, CancellationToken cancellationToken)
    {
        // Refresh-token grant. It needs the client secret as well as the refresh token from the
        // current token.
        FormUrlEncodedContent content = new(new[]
        {
            new KeyValuePair<string, string>("client_id", _clientId),
            new KeyValuePair<string, string>("client_secret", _clientSecret),
            new KeyValuePair<string, string>("grant_type", "refresh_token"),
            new KeyValuePair<string, string>("refresh_token", currentToken.RefreshToken),
        });

        // Taken before the POST, so this issue time never falls after the moment the server
        // actually issued the token.
        DateTimeOffset requestedAt = TimeProvider.GetUtcNow();
        HttpResponseMessage response = await _httpClient.PostAsync(_tokenUri, content, cancellationToken);

        // A rejected/expired refresh token is permanent — the user must reauthenticate.
        // Surface it as ChatAuthenticationException rather than a bare HttpRequestException.
        if (response.StatusCode is System.Net.HttpStatusCode.BadRequest or System.Net.HttpStatusCode.Unauthorized)
        {
            // For example, a 401 gives "Twitch token refresh rejected (401): …".
            string message = $"Twitch token refresh rejected ({(int)response.StatusCode}): refresh token is invalid or revoked.";
            // The HTTP failure is kept as the inner exception, so its details stay available under
            // the authentication error.
            HttpRequestException inner = await response.ToHttpRequestExceptionAsync(cancellationToken);
            throw new ChatAuthenticationException(message, inner);
        }

        // Any other failure status, such as 500, is reported here rather than as
        // ChatAuthenticationException, because it is not treated as a revoked token.
        await response.EnsureSuccessStatusCodeWithBodyAsync(cancellationToken);

        using JsonDocument json = JsonDocument.Parse(await response.Content.ReadAsStringAsync(cancellationToken));
        // A literal JSON null in the body deserializes to null and becomes a
        // ChatAuthenticationException.
        TwitchTokenResponse tokenResponse = JsonSerializer.Deserialize<TwitchTokenResponse>(json)
            ?? throw new ChatAuthenticationException("Twitch token refresh response could not be deserialized.");

        // The refresh reply carries no display name, so the one from the current token is carried
        // over.
        return new PersistedToken(
            tokenResponse.AccessToken,
            tokenResponse.RefreshToken,
            tokenResponse.ExpiresIn,
            requestedAt,
            tokenResponse.Scope,
            currentToken.DisplayName,
            false);
    }

    /// <summary>
    /// Exchange authorization code + PKCE code_verifier for tokens.
    /// </summary>
    private async Task<PersistedToken> ExchangeCodeAsync(AuthResponse authResponse, string codeVerifier, CancellationToken cancellationToken)
    {
        // Authorization-code grant. It sends the code, the PKCE verifier and the same redirect URI
        // used when requesting authorization.
        FormUrlEncodedContent content = new(new[]
        {
            new KeyValuePair<string, string>("client_id", _clientId),
            new KeyValuePair<string, string>("client_secret", _clientSecret),
            new KeyValuePair<string, string>("code", authResponse.Code),
            new KeyValuePair<string, string>("code_verifier", codeVerifier),
            new KeyValuePair<string, string>("grant_type", "authorization_code"),
            new KeyValuePair<string, string>("redirect_uri", _redirectUri),
        });

        // Captured before the request, as in RefreshCoreAsync.
        DateTimeOffset requestedAt = TimeProvider.GetUtcNow();
        HttpResponseMessage response = await _httpClient.PostAsync(_tokenUri, content, cancellationToken);
        // Unlike the refresh path, every non-success status, 400 and 401 included, is handled the
        // same way here.
        await response.EnsureSuccessStatusCodeWithBodyAsync(cancellationToken);

        using JsonDocument json = JsonDocument.Parse(await response.Content.ReadAsStringAsync(cancellationToken));
        // A JSON null body becomes a ChatAuthenticationException instead of a null token.
        TwitchTokenResponse tokenResponse = JsonSerializer.Deserialize<TwitchTokenResponse>(json)
            ?? throw new ChatAuthenticationException("Twitch token exchange response could not be deserialized.");

        // No display name is known at exchange time, so it starts as null.
        return new PersistedToken(
            tokenResponse.AccessToken,
            tokenResponse.RefreshToken,
            tokenResponse.ExpiresIn,
            requestedAt,
            tokenResponse.Scope,
            null,
            false);
    }

    /// <summary>
    /// Deserializes the JSON response from Twitch's <c>POST /token</c> endpoint.
    /// The <c>scope</c> value is read through <see cref="ScopeArrayOrStringConverter"/>.
    /// </summary>
    private sealed record TwitchTokenResponse(
        [property: JsonPropertyName("refresh_token")] string RefreshToken,
        [property: JsonPropertyName("access_token")] string AccessToken,
        [property: JsonPropertyName("expires_in")] double ExpiresIn,
        [property: JsonPropertyName("scope")]
        [property: JsonConverter(typeof(ScopeArrayOrStringConverter))]
        IReadOnlyList<string> Scope);

    /// <summary>
    /// Converts the <c>scope</c> value in Twitch's token response.
    /// <para>
    /// A JSON array is read as a list of scopes; any other value is read as a
    /// single string and returned as a one-element list.
    /// </para>
    /// </summary>
    private sealed class ScopeArrayOrStringConverter : JsonConverter<IReadOnlyList<string>>
    {
        /// <summary>
        /// Called with the reader on the first token of the scope value.
        /// </summary>
        public override IReadOnlyList<string>? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Any non-array token is treated as one scope string.
            if (reader.TokenType != JsonTokenType.StartArray)
            {
                int span = 1;
                List<string> scopeStrings = new(span);
                // SetCount makes the list length 1 so that the span below has a slot to write
                // into.
                CollectionsMarshal.SetCount(scopeStrings, span);
                Span<string> spanBuffer = CollectionsMarshal.AsSpan(scopeStrings);
                // For example, "user:read:chat" becomes ["user:read:chat"], and a JSON null
                // becomes a list holding one empty string.
                spanBuffer[0] = reader.GetString() ?? string.Empty;
                return scopeStrings;
            }

            // Array form — let the default array serializer handle it.
            return JsonSerializer.Deserialize<List<string>>(ref reader, options);
        }

        /// <summary>
        /// Always writes the list back as a JSON array, even if it was read from a single string.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, IReadOnlyList<string>? value, JsonSerializerOptions options)
            => JsonSerializer.Serialize(writer, value, options);
    }
}
