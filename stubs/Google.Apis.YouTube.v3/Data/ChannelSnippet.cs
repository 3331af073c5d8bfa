// Stand-in for the package Google.Apis.YouTube.v3 (not served here): YouTube Data API v3 calls that
// the prompter makes, built on the served Google.Apis client library, which sends the requests.
// A resource or list response of the API that the callers read, with its JSON names.
using Newtonsoft.Json;

namespace Google.Apis.YouTube.v3.Data;

public class ChannelSnippet
{
    [JsonProperty("title")] public virtual string? Title { get; set; }
    [JsonProperty("thumbnails")] public virtual ThumbnailDetails? Thumbnails { get; set; }
}
