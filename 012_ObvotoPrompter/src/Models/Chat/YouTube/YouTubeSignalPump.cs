/*
 * Declares two YouTube seams. The first is a disposable service for the channel snippet, signed-in
 * channel, channel search, active and upcoming broadcasts, viewer counts and a channel's streams.
 * The second is a live chat API that yields message list responses as an async stream for one
 * request.
 */
using Obvoto.Prompter.Models.Chat.YouTube.Protos;
using Obvoto.Prompter.Services;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.YouTube;

internal interface IYouTubeChatService : IDisposable
{
    Task<Google.Apis.YouTube.v3.Data.ChannelSnippet> GetChannelSnippet();
    /// <summary>
    /// Nullable result, so a missing signed-in channel id must be handled by the caller.
    /// </summary>
    Task<string?> GetSignedInChannelIdAsync(CancellationToken ct = default);
    /// <summary>
    /// Returns a nullable channel, so callers must handle a null result for a query.
    /// </summary>
    Task<Google.Apis.YouTube.v3.Data.Channel?> FindChannelAsync(YouTubeChannelQuery query, CancellationToken ct = default);
    Task<IReadOnlyList<YouTubeChatService.StreamInfo>> GetActiveLiveChatIdAsync(CancellationToken ct = default);
    /// <summary>
    /// Counts come back in a dictionary keyed by string, for the streams passed in.
    /// </summary>
    Task<IReadOnlyDictionary<string, int>> GetViewerCountsAsync(IReadOnlyCollection<YouTubeChatService.StreamInfo> streams, CancellationToken ct = default);
    Task<IReadOnlyList<YouTubeChatService.ScheduledStream>> GetUpcomingBroadcastsAsync(CancellationToken ct = default);
    Task<YouTubeChatService.ChannelStreams> GetChannelStreamsAsync(string channelId, CancellationToken ct = default);
}

internal interface IYouTubeLiveChatApi
{
    IAsyncEnumerable<LiveChatMessageListResponse> StreamListAsync(LiveChatMessageListRequest request, CancellationToken ct);
}
