#nullable enable

using System.Net;
using Google.Apis.Http;
using Obvoto.Prompter.Services.Chat;

namespace Obvoto.Prompter.Models.Chat.YouTube;

/// <summary>
/// Adapts our IChatAuthProvider to Google's IConfigurableHttpClientInitializer
/// pattern, letting Google API clients use the app's OAuth tokens.
/// </summary>
/// <remarks>
/// An execute interceptor signs every attempt, and a 401 arrives as an
/// unsuccessful response and is handled there, refreshing the token once for
/// the request's own retry.
/// </remarks>
internal sealed class GoogleAuthHttpClientInitializer : IConfigurableHttpClientInitializer, IHttpExecuteInterceptor, IHttpUnsuccessfulResponseHandler {
	private readonly IChatAuthProvider _authProvider;

	public GoogleAuthHttpClientInitializer(IChatAuthProvider authProvider) {
		_authProvider = authProvider;
	}

	public void Initialize(ConfigurableHttpClient httpClient) {
		// The interceptor runs on every attempt, retries included, so each one is sent with a
		// bearer token.
		httpClient.MessageHandler.AddExecuteInterceptor(this);
		httpClient.MessageHandler.AddUnsuccessfulResponseHandler(this);
	}

	public async Task InterceptAsync(HttpRequestMessage request, CancellationToken cancellationToken) {
		var token = await _authProvider.GetValidTokenAsync(cancellationToken);
		request.Headers.Authorization = new("Bearer", token.AccessToken);
	}

	public async Task<bool> HandleResponseAsync(HandleUnsuccessfulResponseArgs args) {
		// Returning false leaves other statuses and non-retryable requests to the rest of the
		// pipeline. A 401 on a request that can't retry is not refreshed.
		if (args.Response.StatusCode != HttpStatusCode.Unauthorized || !args.SupportsRetry) {
			return false;
		}
		// Throws if the refresh fails; otherwise the pipeline retries the
		// request with this refreshed token.
		var token = await _authProvider.RefreshAsync(args.CancellationToken);
		// The retry is sent with this header, so the refreshed token is used on the very next
		// attempt.
		args.Request.Headers.Authorization = new("Bearer", token.AccessToken);
		return true;
	}
}
