using System.Net.Http;
using System.Threading;

namespace Obvoto.Prompter.Models.Chat;

internal static class AuthorizedChatRequestHelper
{
    /// <summary>
    /// Sends an authorized HTTP GET. On a 401 response it refreshes the auth
    /// context once and re-issues the request. A second 401 throws
    /// <see cref="Obvoto.Prompter.Datatypes.Exceptions.ChatAuthenticationException"/>.
    /// </summary>
    /// <remarks>
    /// The retry uses a fresh <see cref="HttpRequestMessage"/> rather than reusing
    /// the original — resending a <see cref="HttpRequestMessage"/> after the first
    /// send throws <see cref="InvalidOperationException"/>. The original 401
    /// response is disposed before the retry so callers never receive a stale
    /// failure message.
    /// </remarks>
    public static async Task<HttpResponseMessage> SendAuthorizedAsync(
        IChatAuthProvider authProvider,
        HttpClient httpClient,
        string url,
        CancellationToken ct)
    {
        // The original request is disposed when the method ends, whether or not a retry happens.
        using var req = new HttpRequestMessage(HttpMethod.Get, url);
        await authProvider.AuthorizeRequestAsync(req.Headers, ct);
        var response = await httpClient.SendAsync(req, ct);

        if (response.StatusCode != System.Net.HttpStatusCode.Unauthorized)
            return response;

        response.Dispose();

        // Cancellation and authentication errors pass through unchanged; any other refresh failure
        // is wrapped as an authentication error, so callers handle a single error type.
        try
        {
            await authProvider.RefreshAsync(ct);
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Obvoto.Prompter.Datatypes.Exceptions.ChatAuthenticationException)
        {
            throw;
        }
        catch (Exception ex)
        {
            throw new Obvoto.Prompter.Datatypes.Exceptions.ChatAuthenticationException(
                "Token refresh failed.", ex);
        }

        // Authorizes again after the refresh, so the retry carries the renewed credentials.
        using var retryReq = new HttpRequestMessage(HttpMethod.Get, url);
        await authProvider.AuthorizeRequestAsync(retryReq.Headers, ct);
        var retryResponse = await httpClient.SendAsync(retryReq, ct);

        // Any status other than 401 is returned to the caller, error statuses included; only a
        // second 401 throws.
        if (retryResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            throw new Obvoto.Prompter.Datatypes.Exceptions.ChatAuthenticationException(
                "Authentication failed after token refresh.");

        return retryResponse;
    }
}
