namespace Obvoto.Prompter.Models.Chat;

using Obvoto.Prompter.Datatypes.Exceptions;
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Shared retry logic for chat provider requests that must survive short-lived access tokens.
/// Each provider supplies its own <see cref="IChatAuthProvider"/>; the 401-retry shape is identical.
/// </summary>
internal static class AuthorizedChatRequestHelper
{
  /// <summary>
  /// Each attempt builds a new request because a request message cannot be sent twice; the caller
  /// owns the returned response.
  /// </summary>
  public static async Task<HttpResponseMessage> SendAuthorizedAsync(
      this IChatAuthProvider authProvider,
      HttpClient httpClient,
      string url,
      CancellationToken ct)
  {
    using var req = new HttpRequestMessage(HttpMethod.Get, url);
    await authProvider.AuthorizeRequestAsync(req.Headers, ct);

    var resp = await httpClient.SendAsync(req, ct);
    if (resp.StatusCode != HttpStatusCode.Unauthorized)
    {
      return resp;
    }

    // Token may have been revoked between polls; refresh once and retry.
    resp.Dispose();

    // Refresh failures other than cancellation surface as ChatAuthenticationException, so callers
    // handle one error type.
    try
    {
      await authProvider.RefreshAsync(ct);
    }
    catch (OperationCanceledException)
    {
      throw;
    }
    catch (ChatAuthenticationException)
    {
      throw;
    }
    catch (Exception ex)
    {
      throw new ChatAuthenticationException("Token refresh failed.", ex);
    }

    using var retryReq = new HttpRequestMessage(HttpMethod.Get, url);
    await authProvider.AuthorizeRequestAsync(retryReq.Headers, ct);

    var retryResp = await httpClient.SendAsync(retryReq, ct);
    // A second 401 is not retried again.
    if (retryResp.StatusCode == HttpStatusCode.Unauthorized)
    {
      throw new ChatAuthenticationException("Authentication failed after token refresh.");
    }

    return retryResp;
  }
}
