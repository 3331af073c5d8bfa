using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Models.Chat.YouTube;
using Obvoto.Prompter.Services.Chat;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace Obvoto.Prompter.Models.Chat.YouTube;
internal sealed class YouTubeChatPlatformProvider : IChatPlatformProvider, IDisposable
{
    private ILogger<YouTubeChatPlatformProvider> _logger;

    private readonly IYouTubeChatService _chatService;

    // Scheduled streams last reported for each watched channel id, filled
    // whenever that channel's active broadcasts are polled.
    private readonly ConcurrentDictionary<string, IReadOnlyList<LiveBroadcast>> _watchedChannelScheduled = new();

    /// <summary>Keeps an upcoming stream listed for a grace period after its scheduled start — creators often go live late.</summary>
    private static readonly TimeSpan _scheduledOverdueLimit = TimeSpan.FromHours(12);

    public YouTubeChatPlatformProvider(IYouTubeChatService chatService, ILogger<YouTubeChatPlatformProvider> logger)
    {
        _logger = logger;
        _chatService = chatService;
    }

    /// <summary>
    /// This overload builds its own YouTubeChatService. Dispose disposes whichever service the
    /// provider holds, including one passed to the other constructor.
    /// </summary>
    public YouTubeChatPlatformProvider(IChatAuthProvider authProvider, Obvoto.BaseClasses.WinUI.IApplicationConfiguration applicationConfiguration, ILogger<YouTubeChatPlatformProvider> logger)
        : this(new YouTubeChatService(authProvider, applicationConfiguration), logger)
    {
    }

    /// <summary>
    /// True routes callers to GetActiveBroadcastsAsync, because GetIsLiveAsync and
    /// GetLiveChatIdAsync throw NotSupportedException.
    /// </summary>
    public bool SupportsMultipleBroadcasts => true;

    /// <summary>The YouTube Data API carries a shared daily quota, not a free stream.</summary>
    public bool IsChatStreamQuotaFree => false;

    public async Task<ChatUserInfo?> GetUserAsync(CancellationToken ct = default)
    {
        try
        {
            return await GetUserInternalAsync(ct);
        }
        catch (ChatAuthenticationException)
        {
            throw; // Propagated to caller - credentials are no longer valid
        }
        catch (ChatQuotaExceededException)
        {
            throw; // Kept distinguishable from a missing user
        }
        catch (Exception ex) when (ChatUpstream.IsUnavailable(ex))
        {
            // An upstream outage isn't our error.
            _logger.LogWarning(ex, "YouTube is unavailable, could not get user info");
            return null;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to get YouTube user info");
            return null;
        }
    }

    public async Task<ChatUserInfo?> GetUserInternalAsync(CancellationToken ct)
    {
        var snippet = await _chatService.GetChannelSnippet();
        if (snippet is null)
        {
            return null;
        }

        // A missing default thumbnail yields a Blank URI rather than a null user. The channel id
        // is always null on this path.
        var thumbnailUrl = snippet.Thumbnails.Default__;
        if (thumbnailUrl is null)
        {
            return new ChatUserInfo(snippet.Title, null, URI.Blank);
        }
        return new ChatUserInfo(snippet.Title, null, new Uri(thumbnailUrl.Url));
    }

    public async Task<ChatUserInfo?> FindChannelAsync(string query, CancellationToken ct = default)
    {
        // An unparseable query returns null without calling the service.
        var parsed = ChatChannelQuery.ParseYouTube(query);
        if (parsed is null)
        {
            return null;
        }

        var channel = await _chatService.FindChannelAsync(parsed, ct);
        if (channel?.Snippet is null)
        {
            return null;
        }

        var thumbnailUrl = channel.Snippet.Thumbnails?.Default__?.Url;
        return new ChatUserInfo(
            channel.Snippet.Title,
            channel.Id,
            thumbnailUrl is null ? URI.Blank : new Uri(thumbnailUrl));
    }

    public Task<string?> GetSignedInChannelIdAsync(CancellationToken ct = default)
        => _chatService.GetSignedInChannelIdAsync(ct);

    public async Task<Uri?> GetChannelUrlAsync(string? identifier, CancellationToken ct = default)
    {
        // A null identifier falls back to the signed-in channel, and the result is null if that
        // lookup yields none. The id is escaped before it goes into the path.
        var channelId = identifier ?? await _chatService.GetSignedInChannelIdAsync(ct);
        return channelId is null ? null : new Uri($"https://www.youtube.com/channel/{Uri.EscapeDataString(channelId)}");
    }

    public Task<LiveStatus> GetIsLiveAsync(string? identifier, CancellationToken ct = default)
    {
        throw new NotSupportedException("YouTube uses the multi-broadcast path — poll GetActiveBroadcastsAsync instead.");
    }

    public Task<string?> GetLiveChatIdAsync(string? identifier, CancellationToken ct = default)
        => throw new NotSupportedException("YouTube uses the multi-broadcast path — live chat ids come from GetActiveBroadcastsAsync.");

    public async Task<IReadOnlyList<LiveBroadcast>> GetActiveBroadcastsAsync(string? identifier, bool includeViewerCounts, CancellationToken ct = default)
    {
        try
        {
            if (identifier is not null)
            {
                // A watched channel reports its live and scheduled streams together;
                // the scheduled ones are kept for GetScheduledBroadcastsAsync.
                var (live, scheduled) = await _chatService.GetChannelStreamsAsync(identifier, ct);
                // The cache entry is replaced, never merged, so streams no longer reported drop
                // out; an empty report stores an empty list. Until a channel is first polled, its
                // scheduled list is empty.
                _watchedChannelScheduled[identifier] = scheduled.Select(ToScheduledBroadcast).ToList();
                // This path takes viewer counts from GetChannelStreamsAsync and ignores
                // includeViewerCounts.
                return live.Select(l => new LiveBroadcast(
                    l.Stream.VideoId,
                    l.Stream.LiveChatId,
                    l.Stream.Title,
                    l.ViewerCount,
                    l.Stream.ChannelId)).ToList();
            }

            var streams = await _chatService.GetActiveLiveChatIdAsync(ct);
            if (streams.Count == 0)
            {
                return [];
            }

            // Viewer counts are only fetched when asked for, saving a request per poll.
            IReadOnlyDictionary<string, int> viewerCounts = includeViewerCounts
                ? await _chatService.GetViewerCountsAsync(streams, ct)
                : new Dictionary<string, int>();

            // A stream missing from the counts reports 0 viewers, and so does every stream when
            // counts weren't requested.
            return streams.Select(s => new LiveBroadcast(
                s.VideoId,
                s.LiveChatId,
                s.Title,
                viewerCounts.TryGetValue(s.VideoId, out var count) ? count : 0,
                s.ChannelId)).ToList();
        }
        catch (ChatAuthenticationException)
        {
            throw; // Propagated to caller - credentials are no longer valid
        }
        catch (ChatQuotaExceededException)
        {
            throw; // Propagated to caller
        }
        catch (Exception ex) when (ChatUpstream.IsUnavailable(ex))
        {
            // Upstream unreachable — a transient outage must not log as an error.
            _logger.LogWarning(ex, "YouTube is unavailable, could not get active broadcasts");
            return [];
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to get YouTube active broadcasts");
            return [];
        }
    }

    public async Task<IReadOnlyList<LiveBroadcast>> GetScheduledBroadcastsAsync(string? identifier, CancellationToken ct = default)
    {
        // Unlike GetActiveBroadcastsAsync, this method catches nothing, so a failing
        // upcoming-broadcast lookup reaches the caller.
        IReadOnlyList<LiveBroadcast> candidates;
        if (identifier is not null)
        {
            // Watched channels are served from the streams cached by the last active-broadcast poll.
            candidates = _watchedChannelScheduled.TryGetValue(identifier, out var scheduled)
                ? scheduled
                : [];
        }
        else
        {
            // The signed-in channel is queried directly.
            var scheduled = await _chatService.GetUpcomingBroadcastsAsync(ct);
            candidates = scheduled.Select(ToScheduledBroadcast).ToList();
        }

        // Drop anything without a concrete start, and anything overdue past the grace window.
        var cutoff = DateTimeOffset.UtcNow - _scheduledOverdueLimit;
        // At 20:00 UTC the cutoff is 08:00, so a stream set for 09:00 stays and one set for 07:30
        // is dropped. Future starts always stay. Results are sorted earliest first.
        return candidates
            .Where(broadcast => broadcast.ScheduledStart is { } start && start >= cutoff)
            .OrderBy(broadcast => broadcast.ScheduledStart)
            .ToList();
    }

    /// <summary>
    /// Upcoming streams may lack a live chat id, so it becomes an empty string, and the viewer
    /// count is 0.
    /// </summary>
    private static LiveBroadcast ToScheduledBroadcast(YouTubeChatService.ScheduledStream scheduled)
        => new(scheduled.Stream.VideoId, scheduled.Stream.LiveChatId ?? string.Empty, scheduled.Stream.Title, 0, scheduled.Stream.ChannelId, scheduled.ScheduledStart);

    public void Dispose()
        => _chatService.Dispose();
}
