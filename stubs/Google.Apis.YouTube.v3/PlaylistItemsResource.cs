// Stand-in for the package Google.Apis.YouTube.v3 (not served here): YouTube Data API v3 calls that
// the prompter makes, built on the served Google.Apis client library, which sends the requests.
using Google.Apis.Discovery;
using Google.Apis.Services;
using Google.Apis.Util;

namespace Google.Apis.YouTube.v3;

/// <summary>
/// Builds playlistItems.list GET requests with only part, playlistId and maxResults. The library's
/// id, videoId and pageToken parameters are absent here, so only a first page can be requested.
/// </summary>
public class PlaylistItemsResource(IClientService service)
{
    public virtual ListRequest List(string part) => new(service, part);

    public class ListRequest : YouTubeBaseServiceRequest<Data.PlaylistItemListResponse>
    {
        public ListRequest(IClientService service, string part) : base(service)
        {
            Part = part;
            InitParameters();
        }

        [RequestParameter("part", RequestParameterType.Query)]
        public virtual string Part { get; private set; }

        [RequestParameter("playlistId", RequestParameterType.Query)]
        public virtual string? PlaylistId { get; set; }

        [RequestParameter("maxResults", RequestParameterType.Query)]
        public virtual long? MaxResults { get; set; }
        public override string MethodName => "list";

        public override string RestPath => "youtube/v3/playlistItems";

        protected override void InitParameters()
        {
            base.InitParameters();
            RequestParameters.Add("part", new Parameter { Name = "part", IsRequired = true, ParameterType = "query" });
            RequestParameters.Add("playlistId", new Parameter { Name = "playlistId", IsRequired = false, ParameterType = "query" });
            RequestParameters.Add("maxResults", new Parameter { Name = "maxResults", IsRequired = false, ParameterType = "query" });
        }
    }
}
