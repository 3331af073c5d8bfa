/*
 * Adapts a YouTube chat service to the prompter's chat platform interface and supports only the
 * multi-broadcast path. The provider creates the service itself, owns it and disposes it in
 * Dispose. Both query methods share one error policy. Authentication and quota exceptions
 * propagate to the caller. Exceptions that ChatUpstream.IsUnavailable accepts are logged as
 * warnings, and any other exception is logged as an error; in both of those cases the method
 * returns null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Datatypes.Interfaces;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.Auth;
using Obvoto.Prompter.Services.Chat;
using Microsoft.Extensions.Logging;
namespace Obvoto.Prompter.Models.Chat.YouTube;
internal sealed class YouTubeChatPlatformProvider : IChatPlatformProvider, System.IDisposable
{
    public YouTubeChatPlatformProvider(IChatAuthProvider authProvider, IApplicationConfiguration applicationConfiguration, ILogger<YouTubeChatPlatformProvider> logger)
    {
        _logger = logger;
        // The service is constructed here rather than received as a dependency, which is why
        // Dispose forwards to it.
        _chatService = new YouTubeChatService(authProvider, applicationConfiguration);
    }
    /// <summary>
    /// This value matches the two single-broadcast methods below, which throw
    /// NotSupportedException.
    /// </summary>
    public bool SupportsMultipleBroadcasts => true;
    public async System.Threading.Tasks.Task<ChatUserInfo?> GetUserAsync(System.Threading.CancellationToken ct = default)
    {
        try
        {
            return await GetUserInternalAsync(ct);
        }
        catch (ChatAuthenticationException)
        {
            // These exceptions are rethrown explicitly because catch clauses are tried in order,
            // and the general clauses below would otherwise swallow them.
            throw;
        }
        catch (ChatQuotaExceededException)
        {
            throw;
        }
        catch (System.Exception ex) when (ChatUpstream.IsUnavailable(ex))
        {
            _logger.LogWarning(ex, "YouTube is unavailable, could not get user info");
            return null;
        }
        catch (System.Exception ex)
        {
            _logger.LogError(ex, "Failed to get YouTube user info");
            return null;
        }
    }
    public async System.Threading.Tasks.Task<ChatUserInfo?> GetUserInternalAsync(System.Threading.CancellationToken ct)
    {
        // The token is not forwarded to this call, so the call cannot be cancelled through ct.
        var snippet = await _chatService.GetChannelSnippet();
        if (snippet == null)
        {
            return null;
        }
        // Without a default thumbnail, user info is still returned, with URI.Blank as the image.
        var thumbnail = snippet.Thumbnails.Default__;
        return thumbnail != null
            ? new ChatUserInfo(snippet.Title, null, new System.Uri(thumbnail.Url), false)
            : new ChatUserInfo(snippet.Title, null, URI.Blank, false);
    }
    public System.Threading.Tasks.Task<LiveStatus?> GetIsLiveAsync(string identifier, System.Threading.CancellationToken ct = default) =>
            throw new System.NotSupportedException("YouTube uses the multi-broadcast path — poll GetActiveBroadcastsAsync instead.");
    public System.Threading.Tasks.Task<string> GetLiveChatIdAsync(string identifier, System.Threading.CancellationToken ct = default) =>
        throw new System.NotSupportedException("YouTube uses the multi-broadcast path — live chat ids come from GetActiveBroadcastsAsync.");
    public async System.Threading.Tasks.Task<System.Collections.Generic.IReadOnlyList<LiveBroadcast>> GetActiveBroadcastsAsync(string identifier, bool includeViewerCounts, System.Threading.CancellationToken ct = default)
    {
        try
        {
            var streams = await _chatService.GetActiveLiveChatIdAsync(ct);
            // With no active stream, the viewer-count request is skipped entirely.
            if (streams.Count == 0)
            {
                return System.Array.Empty<LiveBroadcast>();
            }
            // When counts are not requested, or a video has no entry, the broadcast reports 0
            // viewers. For example, two streams with a count only for the first give the second
            // stream 0.
            var viewerCounts = includeViewerCounts
                ? await _chatService.GetViewerCountsAsync(streams, ct)
                : new Dictionary<string, int>();
            var broadcasts = new List<LiveBroadcast>();
            broadcasts.AddRange(streams.Select(s => new LiveBroadcast(
                s.VideoId, s.LiveChatId, s.Title,
                viewerCounts.TryGetValue(s.VideoId, out var v) ? v : 0,
                s.ChannelId)));
            return broadcasts;
        }
        catch (ChatAuthenticationException)
        {
            throw;
        }
        catch (ChatQuotaExceededException)
        {
            throw;
        }
        catch (System.Exception ex) when (ChatUpstream.IsUnavailable(ex))
        {
            _logger.LogWarning(ex, "YouTube is unavailable, could not get active broadcasts");
            // Both failure paths return an empty list, which callers cannot tell apart from having
            // no live broadcasts.
            return System.Array.Empty<LiveBroadcast>();
        }
        catch (System.Exception ex)
        {
            _logger.LogError(ex, "Failed to get YouTube active broadcasts");
            return System.Array.Empty<LiveBroadcast>();
        }
    }
    public void Dispose() => _chatService.Dispose();
    private readonly YouTubeChatService _chatService;
    private readonly ILogger<YouTubeChatPlatformProvider> _logger;
}
