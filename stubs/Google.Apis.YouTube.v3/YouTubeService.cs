// Stand-in for the package Google.Apis.YouTube.v3 (not served here): YouTube Data API v3 calls that
// the prompter makes, built on the served Google.Apis client library, which sends the requests.
using Google.Apis.Services;

namespace Google.Apis.YouTube.v3;

/// <summary>
/// The YouTube Data API v3 service with the resources the callers list from.
/// </summary>
public class YouTubeService : BaseClientService
{
    public YouTubeService(Initializer initializer) : base(initializer)
    {
        Channels = new ChannelsResource(this);
        LiveBroadcasts = new LiveBroadcastsResource(this);
        PlaylistItems = new PlaylistItemsResource(this);
        Videos = new VideosResource(this);
    }

    public override IList<string> Features => [];

    public override string Name => "youtube";

    public override string BaseUri => BaseUriOverride ?? "https://youtube.googleapis.com/";

    public override string BasePath => "";

    public virtual ChannelsResource Channels { get; }

    public virtual LiveBroadcastsResource LiveBroadcasts { get; }

    public virtual PlaylistItemsResource PlaylistItems { get; }

    public virtual VideosResource Videos { get; }
}
