using System.Net;
using System.Net.Http.Headers;
using Obvoto.Prompter.Services.Auth;
using Google.Apis.Http;

namespace Obvoto.Prompter.Models.Chat.YouTube;

/// Binds a chat-auth provider to the Google API client pipeline so every request carries fresh OAuth headers.
internal sealed class GoogleAuthHttpClientInitializer(IChatAuthProvider authProvider) : IConfigurableHttpClientInitializer, IHttpExecuteInterceptor, IHttpUnsuccessfulResponseHandler
{
    /// Adds interceptors to the Google API HTTP pipeline so each outbound request carries a fresh valid OAuth token.
    public void Initialize(ConfigurableHttpClient httpClient)
    {
        httpClient.MessageHandler.AddExecuteInterceptor(this);
        httpClient.MessageHandler.AddUnsuccessfulResponseHandler(this);
    }

    /// Forces a token refresh on a 401 response when the request is retryable.
    /// <param name="args">The unsuccessful-response arguments supplied by the Google API client.</param>
    public async Task<bool> HandleResponseAsync(HandleUnsuccessfulResponseArgs args)
    {
        // Only 401s are handled, and only when the client may retry; returning false leaves the
        // failure to the normal pipeline.
        if (args.Response.StatusCode != HttpStatusCode.Unauthorized || !args.SupportsRetry)
            return false;

        // A forced refresh rather than GetValidTokenAsync, since the cached token was just
        // rejected even if not yet expired.
        var freshToken = await authProvider.RefreshAsync(args.CancellationToken);
        args.Request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", freshToken.AccessToken);
        // True tells the Google client to resend the request; the execute interceptor still runs
        // again and may overwrite this header.
        return true;
    }

    /// Injects a fresh OAuth access token into the Authorization header of an outbound API request.
    /// <param name="request">The outbound HTTP request about to be executed.</param>
    /// <param name="cancellationToken">Cancellation token for the pipeline execution.</param>
    public async Task InterceptAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Runs before every attempt, including retries, so each request gets the provider's
        // current token rather than one fixed at client creation.
        var token = await authProvider.GetValidTokenAsync(cancellationToken);
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
    }
}
