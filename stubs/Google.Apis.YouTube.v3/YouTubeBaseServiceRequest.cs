// Stand-in for the package Google.Apis.YouTube.v3 (not served here): YouTube Data API v3 calls that
// the prompter makes, built on the served Google.Apis client library, which sends the requests.
using Google.Apis.Requests;
using Google.Apis.Services;

namespace Google.Apis.YouTube.v3;

/// <summary>
/// A GET request of the API; each list request adds its own query parameters.
/// </summary>
public abstract class YouTubeBaseServiceRequest<TResponse> : ClientServiceRequest<TResponse>
{
    protected YouTubeBaseServiceRequest(IClientService service) : base(service)
    {
    }

    public override string HttpMethod => "GET";
}
