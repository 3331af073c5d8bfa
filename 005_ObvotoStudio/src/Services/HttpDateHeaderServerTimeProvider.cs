using System.Net.Http;
using Obvoto.BaseClasses.Core.Update;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace Obvoto.Studio.Services;

/// <summary>
/// <see cref="IServerTimeProvider"/> implementation that issues a lightweight HEAD request against the shared
/// <see cref="IUpdateUrlProvider.UpdateUri"/> and reads the <c>Date</c> header on the response.
/// </summary>
/// <remarks>
/// <para>
/// Failures return <see langword="null"/> (per <see cref="IServerTimeProvider.TryGetServerUtcNowAsync"/>): any
/// network/TLS/cancellation/timeout condition is logged and swallowed so callers can fall back to another source.
/// </para>
/// </remarks>
internal sealed class HttpDateHeaderServerTimeProvider : IServerTimeProvider
{
    /// <summary>
    /// Kept short so a slow or unreachable update host costs the caller at most three seconds
    /// before it falls back to another time source.
    /// </summary>
    private static readonly TimeSpan _requestTimeout = TimeSpan.FromSeconds(3);

    private readonly HttpClient                              _httpClient;
    private readonly IUpdateUrlProvider                      _updateUrlProvider;
    private readonly ILogger<HttpDateHeaderServerTimeProvider> _log;

    public HttpDateHeaderServerTimeProvider(HttpClient httpClient, IUpdateUrlProvider updateUrlProvider, ILogger<HttpDateHeaderServerTimeProvider> log)
    {
        _httpClient         = httpClient;
        _updateUrlProvider  = updateUrlProvider;
        _log                = log;
    }

    /// <inheritdoc />
    public async Task<DateTimeOffset?> TryGetServerUtcNowAsync(CancellationToken cancellationToken)
    {
        // Exceptions are caught here, including OperationCanceledException from the caller's own
        // token, so the caller's cancellation also yields null.
        try
        {
            // Combine an internal request timeout with the caller-provided cancellation token so we are bounded
            // by whichever fires first.
            using var timeoutCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            // Only bounds the request; the caller's token can still cancel earlier, and either one
            // ends up in the catch below.
            timeoutCts.CancelAfter(_requestTimeout);

            using var request = new HttpRequestMessage(HttpMethod.Head, _updateUrlProvider.UpdateUri);

            // .ResponseHeadersRead so we don't buffer the (potentially large) feed body just to read a header; we
            // also dispose the response immediately after reading the Date header.
            using var response = await _httpClient.SendAsync(request,
                                                             HttpCompletionOption.ResponseHeadersRead,
                                                             timeoutCts.Token);

            // Null when the server sends no Date header, which callers treat the same as a failed
            // request; the header has one-second resolution only.
            return response.Headers.Date?.ToUniversalTime();
        }
        catch (Exception ex)
        {
            // Do not propagate: callers rely on us returning null so they can fall back to the next source.
            _log.LogDebug(ex, "Could not determine server time");
            return null;
        }
    }
}
