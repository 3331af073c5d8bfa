/*
 * Runs the OAuth 2.0 authorization-code flow for read-only YouTube access through the Windows App
 * SDK OAuth2Manager, and catches the browser's redirect with a loopback HttpListener on the first
 * free port. AuthenticateAsync wraps the flow and logs failures instead of throwing. The internal
 * flow first starts a background task that waits for one callback request, then launches the
 * authorization request. It hands the captured callback URI to OAuth2Manager to finish that
 * request, exchanges the code for tokens and stores them through SetToken. RefreshCoreAsync trades
 * the stored refresh token for a new access token. A single linked cancellation source gives the
 * user five minutes, then is reset to two minutes for the final wait.
 */
using System.Net;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Services.Auth;
using Obvoto.Studio.Common.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Security.Authentication.OAuth;
using Windows.Foundation;
using Microsoft.UI;

namespace Obvoto.Prompter.Models.Chat.YouTube;

/// <summary>
/// YouTube authentication provider for OAuth 2.0 flow.
/// </summary>
/// <param name="tokenStorage">Token storage service for persisting tokens.</param>
/// <param name="timeProvider">Time provider for UTC time operations.</param>
/// <param name="logger">Logger instance.</param>
internal sealed class YouTubeAuthProvider (ITokenStorageService tokenStorage, TimeProvider timeProvider, ILogger<YouTubeAuthProvider> logger) : ChatAuthProviderBase (tokenStorage, timeProvider, ChatPlatform.YouTube)
{
    // https://learn.microsoft.com/en-us/windows/apps/develop/security/oauth-web-authentication?tabs=csharp
    // https://developers.google.com/identity/protocols/oauth2/native-app
    // https://developers.google.com/identity/protocols/oauth2/web-server
    private const string _authorizationUri = "https://accounts.google.com/o/oauth2/auth";
    private const string _tokenUri = "https://oauth2.googleapis.com/token";
    private const string _redirectProtocolTemplate = "http://localhost:{0}/obvoto-studio/auth/youtube/";
    private const string _scope = "https://www.googleapis.com/auth/youtube.readonly";

    // Maximum time to wait for user interaction during the OAuth flow
    private static readonly TimeSpan _authorizationFlowTimeout = TimeSpan.FromMinutes (5);

    // Maximum time to wait for the token exchange on top of authorization
    private static readonly TimeSpan _tokenExchangeTimeout = TimeSpan.FromMinutes (2);

    private static readonly string _clientId = ObfuscatedSecret.Reveal ("OBFUSCATED_CLIENT_ID_PLACEHOLDER");

    private static readonly string _clientSecret = ObfuscatedSecret.Reveal ("OBFUSCATED_CLIENT_SECRET_PLACEHOLDER");

    /// <summary>
    /// Timeouts and cancellations are logged at debug level and every other exception at error
    /// level, and none reaches the caller. Success therefore shows only through the token stored by
    /// SetToken.
    /// </summary>
    public override async Task AuthenticateAsync (WindowId parentWindowId, CancellationToken cancellationToken = default)
    {
        try
        {
            await AuthenticateInternal (parentWindowId, cancellationToken);
        }
        catch (Exception ex) when (ex is TimeoutException or OperationCanceledException)
        {
            logger.LogDebug (ex, "YouTube authentication was canceled or timed out");
        }
        catch (Exception ex)
        {
            logger.LogError (ex, "YouTube authentication failed");
        }
    }

    /// <summary>
    /// Both client_id and client_secret are added explicitly here. The existing refresh token is
    /// carried into the new PersistedToken rather than taken from the response.
    /// </summary>
    protected override async Task<PersistedToken> RefreshCoreAsync (PersistedToken currentToken, CancellationToken cancellationToken)
    {
        TokenRequestParams refreshParams = TokenRequestParams.CreateForRefreshToken (currentToken.RefreshToken);
        refreshParams.AdditionalParams.Add ("client_secret", _clientSecret);
        refreshParams.AdditionalParams.Add ("client_id", _clientId);

        // The time is taken before the HTTP call, so any expiry reckoned from RequestedAt plus
        // ExpiresIn can only come out early, never late.
        DateTimeOffset requestStartTime = TimeProvider.GetUtcNow();
        TokenRequestResult refreshResult = await OAuth2Manager.RequestTokenAsync (new Uri (_tokenUri), refreshParams);
        TokenResponse? response = refreshResult.Response;

        // A null Response means the request failed, and DescribeTokenFailure turns the result into
        // the exception message.
        return response is null
            ? throw new ChatAuthenticationException (DescribeTokenFailure ("YouTube token refresh", refreshResult))
            : new PersistedToken (
                AccessToken: response.AccessToken,
                RefreshToken: currentToken.RefreshToken,  // Keep the original refresh token
                ExpiresIn: response.ExpiresIn,
                RequestedAt: requestStartTime,
                Scope: [response.Scope]);
    }

    private async Task AuthenticateInternal (WindowId parentWindowId, CancellationToken cancellationToken)
    {
        using CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource (cancellationToken);
        // The linked source fires on caller cancellation or after five minutes, and it bounds both
        // the listener wait and the later await of the authorization result.
        cts.CancelAfter (_authorizationFlowTimeout);
        (HttpListener listener, string redirectUri) = StartListener();

        // The task serves exactly one request, because the finally block closes the listener after
        // the first request, a cancellation or an error.
        Task<Uri?> callbackTask = Task.Run<Uri?> (
            async () =>
            {
                try
                {
                    // WaitAsync lets the deadline abandon the pending GetContextAsync, which has
                    // no token of its own.
                    HttpListenerContext context = await listener.GetContextAsync().WaitAsync (cts.Token);

                    Uri? url = context.Request.Url;
                    // The browser is sent on to a fixed external page with the callback's query
                    // string appended, and the local response is closed at once.
                    context.Response.Redirect ("https://oauth-redirect.example/obvoto-studio/auth/youtube" + url?.Query);
                    context.Response.Close();
                    return url;
                }
                catch (OperationCanceledException) when (cts.IsCancellationRequested)
                {
                    logger.LogDebug ("YouTube OAuth callback listener stopped before a response arrived");
                    return null;
                }
                catch (Exception ex)
                {
                    // Returning null means nothing completes the authorization request, so the
                    // later await ends only when the deadline passes or the caller cancels.
                    logger.LogWarning (ex, "YouTube OAuth callback listener failed");
                    return null;
                }
                finally
                {
                    listener.Close();
                }
            },
            cts.Token);

        AuthRequestParams authRequestParams = AuthRequestParams.CreateForAuthorizationCodeRequest (
            clientId: _clientId,
            redirectUri: new Uri (redirectUri));
        authRequestParams.Scope = _scope;
        // access_type=offline asks Google for a refresh token, which RefreshCoreAsync later
        // depends on.
        authRequestParams.AdditionalParams.Add ("access_type", "offline");

        // The operation is not awaited here, and it finishes only after CompleteAuthRequest
        // receives the matching callback URI.
        IAsyncOperation<AuthRequestResult> authRequestTask = OAuth2Manager.RequestAuthWithParamsAsync (
            parentWindowId,
            new Uri (_authorizationUri),
            authRequestParams);

        // Wait for callback and complete the auth request if we got one
        Uri? callbackUri = await callbackTask;
        // A false return means no pending request matched the URI. The flow then still awaits
        // authRequestTask, which may already have completed through another route.
        if (callbackUri != null && !OAuth2Manager.CompleteAuthRequest (callbackUri))
        {
            // This normally only happens if the URI got send via Windows Protocol Activation, which we don't want to implement, as our host is always running
            logger.LogDebug ("YouTube auth response was already completed elsewhere (protocol activation)");
        }

        // CancelAfter restarts the timer, so the remaining wait is two minutes from now in place
        // of whatever was left of the five.
        cts.CancelAfter (_tokenExchangeTimeout);
        // AsTask with the token makes the WinRT operation cancellable, and a cancellation surfaces
        // as OperationCanceledException, which AuthenticateAsync logs at debug level.
        AuthRequestResult result = await authRequestTask.AsTask (cts.Token);

        if (result.Response is { } authResponse)
        {
            // A token is stored only on a successful exchange, because a failed exchange throws
            // ChatAuthenticationException, which AuthenticateAsync logs at error level.
            SetToken (await RequestTokenAsync (authResponse));
        }
        else if (result.Failure is { } failure)
        {
            // An authorization failure stores nothing and throws nothing, so it is only logged.
            logger.LogError ("YouTube authorization failed: {Error} — {Description}", failure.Error, failure.ErrorDescription);
        }
        else
        {
            // AuthRequestResult is either a response or a failure, so this is a defensive fallback
            logger.LogError ("YouTube authorization returned neither a response nor a failure");
        }
    }

    private async Task<PersistedToken> RequestTokenAsync (AuthResponse authResponse)
    {
        // The grant is built from the authorization response, and only client_secret is added
        // here, unlike the refresh request, which adds client_id too.
        TokenRequestParams tokenRequestParams = TokenRequestParams.CreateForAuthorizationCodeRequest (authResponse);
        tokenRequestParams.AdditionalParams.Add ("client_secret", _clientSecret);

        DateTimeOffset requestStartTime = TimeProvider.GetUtcNow();
        TokenRequestResult tokenRequestResult = await OAuth2Manager.RequestTokenAsync (new Uri (_tokenUri), tokenRequestParams);
        TokenResponse? tokenResponse = tokenRequestResult.Response;

        // The refresh token from this response is the one that RefreshCoreAsync keeps reusing.
        return tokenResponse is null
            ? throw new ChatAuthenticationException (DescribeTokenFailure ("YouTube token request", tokenRequestResult))
            : new PersistedToken (
                AccessToken: tokenResponse.AccessToken,
                RefreshToken: tokenResponse.RefreshToken,
                ExpiresIn: tokenResponse.ExpiresIn,
                RequestedAt: requestStartTime,
                Scope: [tokenResponse.Scope]);
    }

    /// <summary>
    /// Ports are tried in ascending order. A port already in use makes Start throw
    /// HttpListenerException, after which the listener is closed and replaced, because a closed
    /// listener cannot be started again. For example, if 49215 is busy, the redirect URI uses port
    /// 49216.
    /// </summary>
    private static (HttpListener Listener, string RedirectUri) StartListener()
    {
        HttpListener httpListener = new HttpListener();

        // Try to find an available port in the dynamic range of 49215-65535, according to IANA (https://iana.org/assignments/service-names-port-numbers/service-names-port-numbers.xhtml)
        for (int port = 49215; port <= 65535; port++)
        {
            try
            {
                string redirectUri = string.Format (_redirectProtocolTemplate, port);
                httpListener.Prefixes.Clear();
                httpListener.Prefixes.Add (redirectUri);
                httpListener.Start();
                return (httpListener, redirectUri);
            }
            catch (HttpListenerException)
            {
                httpListener.Close();
                httpListener = new HttpListener();
            }
        }

        // This is reached only after every port from 49215 through 65535 has failed.
        throw new ChatAuthenticationException ("Failed to start HTTP listener on any port in the dynamic range.");
    }
}
