// Stand-in for the package Google.Apis.YouTube.v3 (not served here): YouTube Data API v3 calls that
// the prompter makes, built on the served Google.Apis client library, which sends the requests.
// The resources and list responses of the API that the callers read, with their JSON names.
using Google.Apis.Requests;
using Newtonsoft.Json;

namespace Google.Apis.YouTube.v3.Data;

public class ChannelListResponse : IDirectResponseSchema
{
    [JsonProperty("items")] public virtual IList<Channel>? Items { get; set; }
    [JsonProperty("etag")] public virtual string? ETag { get; set; }
}

public class Channel : IDirectResponseSchema
{
    [JsonProperty("id")] public virtual string? Id { get; set; }
    [JsonProperty("snippet")] public virtual ChannelSnippet? Snippet { get; set; }
    [JsonProperty("etag")] public virtual string? ETag { get; set; }
}

public class ChannelSnippet
{
    [JsonProperty("title")] public virtual string? Title { get; set; }
    [JsonProperty("thumbnails")] public virtual ThumbnailDetails? Thumbnails { get; set; }
}

public class ThumbnailDetails
{
    /// <summary>The "default" thumbnail (named with a suffix, as "default" is a C# keyword).</summary>
    [JsonProperty("default")] public virtual Thumbnail? Default__ { get; set; }
}

public class Thumbnail
{
    [JsonProperty("url")] public virtual string? Url { get; set; }
}

public class LiveBroadcastListResponse : IDirectResponseSchema
{
    [JsonProperty("items")] public virtual IList<LiveBroadcast>? Items { get; set; }
    [JsonProperty("etag")] public virtual string? ETag { get; set; }
}

public class LiveBroadcast : IDirectResponseSchema
{
    [JsonProperty("id")] public virtual string? Id { get; set; }
    [JsonProperty("snippet")] public virtual LiveBroadcastSnippet? Snippet { get; set; }
    [JsonProperty("etag")] public virtual string? ETag { get; set; }
}

public class LiveBroadcastSnippet
{
    [JsonProperty("liveChatId")] public virtual string? LiveChatId { get; set; }
    [JsonProperty("title")] public virtual string? Title { get; set; }
    [JsonProperty("channelId")] public virtual string? ChannelId { get; set; }
    [JsonProperty("scheduledStartTime")] public virtual DateTimeOffset? ScheduledStartTimeDateTimeOffset { get; set; }
}

public class VideoListResponse : IDirectResponseSchema
{
    [JsonProperty("items")] public virtual IList<Video>? Items { get; set; }
    [JsonProperty("etag")] public virtual string? ETag { get; set; }
}

public class Video : IDirectResponseSchema
{
    [JsonProperty("id")] public virtual string? Id { get; set; }
    [JsonProperty("snippet")] public virtual VideoSnippet? Snippet { get; set; }
    [JsonProperty("liveStreamingDetails")] public virtual VideoLiveStreamingDetails? LiveStreamingDetails { get; set; }
    [JsonProperty("etag")] public virtual string? ETag { get; set; }
}

public class VideoSnippet
{
    [JsonProperty("channelId")] public virtual string? ChannelId { get; set; }
    [JsonProperty("title")] public virtual string? Title { get; set; }
    [JsonProperty("liveBroadcastContent")] public virtual string? LiveBroadcastContent { get; set; }
}

public class VideoLiveStreamingDetails
{
    [JsonProperty("activeLiveChatId")] public virtual string? ActiveLiveChatId { get; set; }
    [JsonProperty("concurrentViewers")] public virtual ulong? ConcurrentViewers { get; set; }
    [JsonProperty("scheduledStartTime")] public virtual DateTimeOffset? ScheduledStartTimeDateTimeOffset { get; set; }
}

public class PlaylistItemListResponse : IDirectResponseSchema
{
    [JsonProperty("items")] public virtual IList<PlaylistItem>? Items { get; set; }
    [JsonProperty("etag")] public virtual string? ETag { get; set; }
}

public class PlaylistItem : IDirectResponseSchema
{
    [JsonProperty("contentDetails")] public virtual PlaylistItemContentDetails? ContentDetails { get; set; }
    [JsonProperty("etag")] public virtual string? ETag { get; set; }
}

public class PlaylistItemContentDetails
{
    [JsonProperty("videoId")] public virtual string? VideoId { get; set; }
}
