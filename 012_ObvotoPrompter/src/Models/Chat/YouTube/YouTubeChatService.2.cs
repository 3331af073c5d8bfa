using System.Net;
using System.Runtime.CompilerServices;
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.Datatypes.Exceptions;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;

namespace Obvoto.Prompter.Models.Chat.YouTube;

/// <summary>
/// Low-level YouTube Data API v3 wrapper — stream discovery and viewer counts.
/// </summary>
internal sealed class YouTubeChatService(IChatAuthProvider authProvider, IApplicationConfiguration appConfig) : IDisposable
{
    private readonly YouTubeService _yt = new(new BaseClientService.Initializer
    {
        HttpClientInitializer = new GoogleAuthHttpClientInitializer(authProvider),
        ApplicationName = appConfig.ProductName
    });

    /// <summary>
    /// Wraps a YouTube API call and converts a 403/429 quota error into a
    /// <see cref="ChatQuotaExceededException"/>.
    /// </summary>
    private static async Task<T> ExecuteCheckedAsync<T>(Func<Task<T>> execute)
    {
        try
        {
            return await execute();
        }
        catch (Google.GoogleApiException ex) when (IsQuotaError(ex))
        {
            // The original API exception is kept as the inner exception so its status and reasons
            // stay available to callers.
            throw new ChatQuotaExceededException(
                "YouTube API quota or rate limit exceeded.", ex);
        }
    }

    private static bool IsQuotaError(Google.GoogleApiException ex)
    {
        if (ex.HttpStatusCode == HttpStatusCode.TooManyRequests) return true;
        // A 403 also covers permission and access failures, so only these quota and rate-limit
        // reasons are treated as quota errors; a 403 with no error list is not.
        if (ex.HttpStatusCode == HttpStatusCode.Forbidden)
        {
            var reasons = ex.Error?.Errors;
            return reasons?.Any(e =>
                e.Reason == "quotaExceeded"          ||
                e.Reason == "rateLimitExceeded"      ||
                e.Reason == "userRateLimitExceeded"  ||
                e.Reason == "dailyLimitExceeded")    == true;
        }
        return false;
    }

    /// <summary>
    /// Returns all currently active live broadcasts for the authenticated account that carry
    /// a snippet.
    /// </summary>
    public async Task<IReadOnlyList<StreamInfo>> GetActiveLiveChatIdAsync(
        CancellationToken ct = default)
    {
        var req = _yt.LiveBroadcasts.List("snippet");
        req.BroadcastStatus = LiveBroadcastsResource.ListRequest.BroadcastStatusEnum.Active;

        var result = await ExecuteCheckedAsync(() => req.ExecuteAsync(ct));

        // An account with no active broadcast may yield a null list, which is reported as an empty
        // result.
        if (result.Items is null) return [];

        return
        [
            .. result.Items
                .Where(i => i.Snippet is not null)
                .Select(i => new StreamInfo(i.Id, i.Snippet!.LiveChatId, i.Snippet.Title, i.Snippet.ChannelId))
        ];
    }

    /// <summary>
    /// Fetches concurrent viewer counts for the given streams in one batch call.
    /// </summary>
    public async Task<IReadOnlyDictionary<string, int>> GetViewerCountsAsync(
        IReadOnlyCollection<StreamInfo> streams,
        CancellationToken ct = default)
    {
        var result = new Dictionary<string, int>();
        if (streams.Count == 0) return result;

        var videoRequest = _yt.Videos.List("liveStreamingDetails");
        // All ids go in one comma-separated request, so the result has one entry per video the API
        // returns; ids it skips are simply absent from the dictionary.
        videoRequest.Id = string.Join(',', streams.Select(s => s.VideoId));

        var videosResp = await ExecuteCheckedAsync(() => videoRequest.ExecuteAsync(ct));
        foreach (var video in videosResp.Items ?? [])
        {
            // Live streams report no viewer count until viewers are tracked, so a missing count
            // reads as 0. ConcurrentViewers is unsigned and can exceed int, so it is clamped; e.g.
            // 3,000,000,000 becomes 2,147,483,647.
            if (video.Id is not null)
                result[video.Id] =
                    (int)Math.Min((long)(video.LiveStreamingDetails?.ConcurrentViewers ?? 0), int.MaxValue);
        }

        return result;
    }

    /// <summary>
    /// Returns the <see cref="ChannelSnippet"/> for the authenticated user's own channel,
    /// or <see langword="null"/> if it cannot be retrieved.
    /// </summary>
    public async Task<ChannelSnippet?> GetChannelSnippet()
    {
        var req = _yt.Channels.List("snippet");
        req.Mine = true;
        // This call takes no cancellation token, so it runs to completion once started.
        return (await ExecuteCheckedAsync(() => req.ExecuteAsync())).Items?.FirstOrDefault()?.Snippet;
    }

    public void Dispose() => _yt.Dispose();

    public record StreamInfo(string VideoId, string? LiveChatId, string? Title, string? ChannelId);
}
