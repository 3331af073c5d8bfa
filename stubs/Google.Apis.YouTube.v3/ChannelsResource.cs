// Stand-in for the package Google.Apis.YouTube.v3 (not served here): YouTube Data API v3 calls that
// the prompter makes, built on the served Google.Apis client library, which sends the requests.
using Google.Apis.Discovery;
using Google.Apis.Services;
using Google.Apis.Util;

namespace Google.Apis.YouTube.v3;

/// <summary>
/// Builds channels.list GET requests. Unlike the library's ListRequest, this one knows only the
/// part, forHandle, id and mine query parameters, with no maxResults or pageToken for paging.
/// </summary>
public class ChannelsResource(IClientService service)
{
    public virtual ListRequest List(string part) => new(service, part);

    public class ListRequest : YouTubeBaseServiceRequest<Data.ChannelListResponse>
    {
        public ListRequest(IClientService service, string part) : base(service)
        {
            Part = part;
            InitParameters();
        }

        [RequestParameter("part", RequestParameterType.Query)]
        public virtual string Part { get; private set; }

        [RequestParameter("forHandle", RequestParameterType.Query)]
        public virtual string? ForHandle { get; set; }

        [RequestParameter("id", RequestParameterType.Query)]
        public virtual string? Id { get; set; }

        [RequestParameter("mine", RequestParameterType.Query)]
        public virtual bool? Mine { get; set; }
        public override string MethodName => "list";

        public override string RestPath => "youtube/v3/channels";

        protected override void InitParameters()
        {
            base.InitParameters();
            RequestParameters.Add("part", new Parameter { Name = "part", IsRequired = true, ParameterType = "query" });
            RequestParameters.Add("forHandle", new Parameter { Name = "forHandle", IsRequired = false, ParameterType = "query" });
            RequestParameters.Add("id", new Parameter { Name = "id", IsRequired = false, ParameterType = "query" });
            RequestParameters.Add("mine", new Parameter { Name = "mine", IsRequired = false, ParameterType = "query" });
        }
    }
}
