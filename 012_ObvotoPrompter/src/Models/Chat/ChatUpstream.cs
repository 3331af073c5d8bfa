using System;
using System.Net.Http;
using Google;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>Upstream failure classification shared by the polling platform providers.</summary>
internal static class ChatUpstream
{
    /// <summary>
    /// True when the upstream chat API is unreachable or erroring on its end: no HTTP
    /// status at all (connectivity, DNS, timeouts) or a 5xx status. A 4xx status is
    /// not treated as unavailable.
    /// </summary>
    public static bool IsUnavailable(Exception ex) =>
        ex is HttpRequestException http ? http.StatusCode is null || (int)http.StatusCode >= 500 :
        ex is GoogleApiException google ? google.HttpStatusCode == 0 || (int)google.HttpStatusCode >= 500 :
        false;
}
