using Google;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// Classifies upstream (chat platform API) failures — as opposed to local
/// configuration/validation problems.
/// </summary>
static class ChatUpstream
{
    /// <summary>
    /// True when the failure is upstream: a request with no status code, a status code of 0,
    /// or a remote 5xx response.
    /// False for 4xx failures and any other exception.
    /// </summary>
    public static bool IsUnavailable(Exception ex) => ex switch
    {
        // 5xx response, or no response at all.
        HttpRequestException { StatusCode: { } s } => (int)s >= 500,
        HttpRequestException => true,

        GoogleApiException { HttpStatusCode: var s } => (int)s is 0 or >= 500,

        _ => false
    };
}
