/*
 * Queries the YouTube Data API v3 for live chat features. It finds the signed-in account's active
 * and upcoming broadcasts and their viewer counts, resolves a channel from an id, handle or video,
 * and sorts a channel's recent uploads into live and scheduled streams. One YouTubeService is
 * built in the constructor, shared by every request and released by Dispose. Each request runs
 * through ExecuteCheckedAsync, which turns quota and rate-limit failures into
 * ChatQuotaExceededException. Results are mapped into the nested StreamInfo, LiveStream,
 * ScheduledStream and ChannelStreams records.
 */
using System.Net;
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.Datatypes.Exceptions;
using Google;
using Google.Apis.Http;
using Google.Apis.Services;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;

namespace Obvoto.Prompter.Models.Chat.YouTube;

/// <summary>
/// Wraps <see cref="YouTubeService"/> with auth, quota error translation, and per-feature helpers.
/// </summary>
internal sealed class YouTubeChatService : IYouTubeChatService
{
    /// <summary>
    /// Owned by this instance and disposed in Dispose, so no method may be called after disposal.
    /// </summary>
    private readonly YouTubeService _yt;

    public YouTubeChatService(
        IChatAuthProvider authProvider,
        IApplicationConfiguration appConfig,
        Google.Apis.Http.IHttpClientFactory? httpClientFactory = null)
    {
        // Every request is authorized through authProvider; when httpClientFactory is null the
        // library falls back to its default factory.
        _yt = new YouTubeService(new BaseClientService.Initializer
        {
            HttpClientInitializer = new GoogleAuthHttpClientInitializer(authProvider),
            HttpClientFactory = httpClientFactory,
            ApplicationName = appConfig.ProductName
        });
    }

    /// <summary>
    /// Only quota-style GoogleApiExceptions are translated; any other exception, including
    /// cancellation, reaches the caller unchanged, so callers such as GetChannelStreamsAsync can
    /// still filter on other status codes.
    /// </summary>
    private static async Task<T> ExecuteCheckedAsync<T>(Func<Task<T>> execute)
    {
        try
        {
            return await execute();
        }
        catch (GoogleApiException ex) when (IsQuotaError(ex))
        {
            throw new ChatQuotaExceededException("YouTube API quota or rate limit exceeded.", ex);
        }
    }

    private static bool IsQuotaError(GoogleApiException ex)
    {
        // A 429 always counts as quota, while a 403 counts only with one of the listed reasons; a
        // 403 with reason "forbidden", for example, returns false and the original exception
        // propagates.
        if (ex.HttpStatusCode == HttpStatusCode.TooManyRequests) return true;
        if (ex.HttpStatusCode != HttpStatusCode.Forbidden) return false;

        var errors = ex.Error?.Errors;
        // A missing error body or error list yields false rather than throwing.
        return errors?.Any(e => e.Reason is "quotaExceeded" or "rateLimitExceeded" or "userRateLimitExceeded" or "dailyLimitExceeded") ?? false;
    }

    /// <summary>
    /// Returns every active broadcast on the first result page, not a single chat id; items without
    /// a snippet are skipped.
    /// </summary>
    public async Task<IReadOnlyList<StreamInfo>> GetActiveLiveChatIdAsync(CancellationToken ct = default)
    {
        var req = _yt.LiveBroadcasts.List("snippet");
        req.BroadcastStatus = LiveBroadcastsResource.ListRequest.BroadcastStatusEnum.Active;

        var response = await ExecuteCheckedAsync(() => req.ExecuteAsync(ct));
        if (response.Items is null)
        {
            return Array.Empty<StreamInfo>();
        }

        var streams = new List<StreamInfo>();
        streams.AddRange(response.Items
            .Where(i => i.Snippet != null)
            .Select(i => new StreamInfo(i.Id, i.Snippet.LiveChatId, i.Snippet.Title, i.Snippet.ChannelId)));
        return streams;
    }

    /// <summary>Broadcasts owned by the signed-in account that are scheduled but not yet live.</summary>
    public async Task<IReadOnlyList<ScheduledStream>> GetUpcomingBroadcastsAsync(CancellationToken ct = default)
    {
        var req = _yt.LiveBroadcasts.List("snippet");
        req.BroadcastStatus = LiveBroadcastsResource.ListRequest.BroadcastStatusEnum.Upcoming;
        req.MaxResults = 25;

        var response = await ExecuteCheckedAsync(() => req.ExecuteAsync(ct));
        var results = new List<ScheduledStream>();
        // The filter removes items lacking a scheduled start, which is why the null-forgiving
        // Value below cannot fail.
        results.AddRange((response.Items ?? [])
            .Where(i => i.Snippet?.ScheduledStartTimeDateTimeOffset is not null)
            .Select(i => new ScheduledStream(
                new StreamInfo(i.Id, i.Snippet.LiveChatId, i.Snippet.Title, i.Snippet.ChannelId),
                i.Snippet.ScheduledStartTimeDateTimeOffset!.Value)));
        return results;
    }

    /// <summary>Concurrent viewer counts per broadcast.</summary>
    public async Task<IReadOnlyDictionary<string, int>> GetViewerCountsAsync(
        IReadOnlyCollection<StreamInfo> streams,
        CancellationToken ct = default)
    {
        var result = new Dictionary<string, int>();
        // Returning early avoids sending a request with an empty id list.
        if (streams.Count == 0) return result;

        var videoRequest = _yt.Videos.List("liveStreamingDetails");
        // Ids are sent comma-separated, so streams with video ids "a" and "b" produce "a,b".
        videoRequest.Id = string.Join(',', streams.Select(s => s.VideoId));
        var videos = await ExecuteCheckedAsync(() => videoRequest.ExecuteAsync(ct));
        foreach (var video in videos.Items ?? [])
        {
            if (video.Id is null) continue;
            // The unsigned API count is clamped to int.MaxValue, and a missing count becomes 0;
            // videos the API does not return are simply absent from the dictionary.
            result[video.Id] = (int)Math.Min((long)(video.LiveStreamingDetails?.ConcurrentViewers ?? 0UL), int.MaxValue);
        }
        return result;
    }

    public async Task<Channel?> FindChannelAsync(YouTubeChannelQuery query, CancellationToken ct = default)
    {
        // Resolve a canonical UC channel id from the query.
        var channelId = query.Kind switch
        {
            YouTubeChannelQueryKind.ChannelId => query.Value,
            YouTubeChannelQueryKind.VideoId => await GetVideoChannelIdAsync(query.Value, ct),
            _ => null
        };
        // For ChannelId and VideoId queries a missing id, for example from an unknown video,
        // returns null without a channels request, and an unknown kind returns null too; a
        // UserHandle query carries on with channelId still null.
        if (query.Kind != YouTubeChannelQueryKind.UserHandle && channelId is null)
            return null;

        var req = _yt.Channels.List("snippet");
        if (query.Kind == YouTubeChannelQueryKind.UserHandle)
            req.ForHandle = query.Value;
        else
            req.Id = channelId!;

        var response = await ExecuteCheckedAsync(() => req.ExecuteAsync(ct));
        // Null when the API finds no matching channel.
        return response.Items?.FirstOrDefault();
    }

    private async Task<string?> GetVideoChannelIdAsync(string videoId, CancellationToken ct)
    {
        var video = _yt.Videos.List("snippet");
        video.Id = videoId;
        var response = await ExecuteCheckedAsync(() => video.ExecuteAsync(ct));
        // Null when the video is not found or has no snippet.
        return response.Items?.FirstOrDefault()?.Snippet?.ChannelId;
    }

    public async Task<ChannelStreams> GetChannelStreamsAsync(string channelId, CancellationToken ct = default)
    {
        // Ids without the "UC" prefix cannot be mapped to an uploads playlist, so they yield the
        // empty result.
        if (!channelId.StartsWith("UC", StringComparison.Ordinal))
            return ChannelStreams.None;

        var playlistRequest = _yt.PlaylistItems.List("contentDetails");
        // UU<channel-suffix> = a channel's uploads playlist id (same suffix as the channel id, different prefix).
        playlistRequest.PlaylistId = "UU" + channelId.Substring(2);
        // Only one page of up to 50 uploads is read, so any stream not on that page is not
        // reported.
        playlistRequest.MaxResults = 50;

        PlaylistItemListResponse playlists;
        try
        {
            // A 404 is not a quota error, so ExecuteCheckedAsync rethrows it unchanged and the
            // filter below can catch it.
            playlists = await ExecuteCheckedAsync(() => playlistRequest.ExecuteAsync(ct));
        }
        catch (GoogleApiException ex) when (ex.HttpStatusCode == HttpStatusCode.NotFound)
        {
            // Channel has no uploads playlist (never uploaded anything).
            return ChannelStreams.None;
        }

        // Playlist entries without a video id are dropped by OfType.
        var videoIds = (playlists.Items ?? []).Select(i => i.ContentDetails?.VideoId).OfType<string>().ToList();
        if (videoIds.Count == 0)
            return ChannelStreams.None;

        var videoRequest = _yt.Videos.List("snippet,liveStreamingDetails");
        videoRequest.Id = string.Join(',', videoIds);
        var videos = await ExecuteCheckedAsync(() => videoRequest.ExecuteAsync(ct));

        var live = new List<LiveStream>();
        var scheduled = new List<ScheduledStream>();
        foreach (var video in videos.Items ?? [])
        {
            var details = video.LiveStreamingDetails;
            // Uploads with no liveStreamingDetails are not streams and are skipped.
            if (details is null)
                continue;

            // An upcoming video with a start time becomes a scheduled entry, with an empty
            // LiveChatId when the API has none yet.
            if (video.Snippet?.LiveBroadcastContent == "upcoming" && details.ScheduledStartTimeDateTimeOffset is { } scheduledStart)
            {
                scheduled.Add(new ScheduledStream(
                    new StreamInfo(video.Id, details.ActiveLiveChatId ?? string.Empty, video.Snippet.Title, channelId),
                    scheduledStart));
                continue;
            }

            // Any other video counts as live only when it has an active chat id; otherwise it is
            // skipped.
            if (string.IsNullOrEmpty(details.ActiveLiveChatId)) continue;
            // Same clamp as in GetViewerCountsAsync: a missing count becomes 0.
            var viewers = (int)Math.Min((long)(details.ConcurrentViewers ?? 0UL), int.MaxValue);
            live.Add(new LiveStream(
                new StreamInfo(video.Id, details.ActiveLiveChatId, video.Snippet?.Title, channelId),
                viewers));
        }

        return new ChannelStreams(live, scheduled);
    }

    /// <summary>UC-prefixed channel id of the signed-in account, or <c>null</c> when none is returned.</summary>
    public async Task<string?> GetSignedInChannelIdAsync(CancellationToken ct = default)
    {
        var req = _yt.Channels.List("id");
        req.Mine = true;
        var response = await ExecuteCheckedAsync(() => req.ExecuteAsync(ct));
        // The first returned channel's id, or null when the account has no channel.
        return response.Items?.FirstOrDefault()?.Id;
    }

    /// <summary>Common channel data.</summary>
    public async Task<ChannelSnippet?> GetChannelSnippet()
    {
        var req = _yt.Channels.List("snippet");
        req.Mine = true;
        // No cancellation token is accepted here, so this request cannot be cancelled by the
        // caller.
        var response = await ExecuteCheckedAsync(() => req.ExecuteAsync());
        return response.Items?.FirstOrDefault()?.Snippet;
    }

    public void Dispose() => _yt.Dispose();

    /// <summary>
    /// LiveChatId holds whatever the API returned for the broadcast or video.
    /// </summary>
    public record StreamInfo(string VideoId, string LiveChatId, string? Title, string? ChannelId);

    /// <summary>A broadcast the channel is actively streaming right now, with viewer count.</summary>
    public record LiveStream(StreamInfo Stream, int ViewerCount);

    /// <summary>A broadcast that is scheduled but not yet live.</summary>
    public record ScheduledStream(StreamInfo Stream, DateTimeOffset ScheduledStart);

    /// <summary>Combined View of a channel — what it's live with right now plus what's coming up.</summary>
    public record ChannelStreams(
        IReadOnlyList<LiveStream> Live,
        IReadOnlyList<ScheduledStream> Scheduled)
    {
        /// <summary>
        /// A shared empty instance returned on every early exit of GetChannelStreamsAsync.
        /// </summary>
        public static ChannelStreams None { get; } = new(Array.Empty<LiveStream>(), Array.Empty<ScheduledStream>());
    }
}
