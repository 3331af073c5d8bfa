using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Rendering;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Chat;

/// Per-chat-session observable state and chat-message subscription pump.
internal sealed class LiveBroadcastModel : IDisposable
{
    /// Client used to pull live chat messages.
    private readonly IChatClient _chatClient;

    /// Logger used by the message-pump and update-state code paths.
    private readonly ILogger _logger;

    /// Cancellation source for the currently-running message-pump task; null when not reading.
    private CancellationTokenSource? _readCts;

    /// Gets the stable identity used to correlate incoming chat messages to this model's pump.
    internal Guid Id { get; } = Guid.NewGuid();

    /// Fires once per chat message received from the live-chat feed.
    internal event EventHandler<PrompterIncomingChatMessage>? ReceivedChatMessage;

    /// Fires when the observable state (title, viewer count, etc.) has changed.
    internal event EventHandler? Updated;

    /// Gets the backend-specific broadcast identifier.
    internal string BroadcastId { get; }

    /// Gets the backend-specific live-chat identifier; re-resolved when the broadcast rolls over.
    internal string? LiveChatId { get; private set; }

    /// Gets the YouTube channel ID (or equivalent) of the broadcaster.
    internal string? BroadcasterId { get; private set; }

    /// Gets the current human-readable broadcast title.
    internal string? Title { get; private set; }

    /// Gets the most recent concurrent-viewer count.
    internal int ViewerCount { get; private set; }

    /// Gets a value indicating whether the message-pump task is currently running.
    internal bool IsReading { get; private set; }

    /// Initializes a new chat-session model bound to a single broadcast.
    /// <param name="broadcast">Metadata and identifiers for the broadcast being tracked.</param>
    /// <param name="chatClient">Client used to pull live chat messages.</param>
    /// <param name="logger">Logger used by the message-pump and update paths.</param>
    internal LiveBroadcastModel(LiveBroadcast broadcast, IChatClient chatClient, ILogger logger)
    {
        _chatClient = chatClient;
        _logger = logger;

        BroadcastId = broadcast.BroadcastId;
        LiveChatId = broadcast.LiveChatId;
        BroadcasterId = broadcast.BroadcasterId;
        Title = broadcast.Title;
        ViewerCount = broadcast.ViewerCount;
    }

    /// Applies a freshly-observed broadcast state and restarts the pump if the chat-room ID changed.
    /// <param name="broadcast">Latest observed broadcast metadata from the platform provider.</param>
    internal void Update(LiveBroadcast broadcast)
    {
        // Only title and viewer count decide whether Updated fires; a chat-room or broadcaster
        // change alone restarts the pump silently.
        var wasChanged = Title != broadcast.Title || ViewerCount != broadcast.ViewerCount;

        // Compared before assignment so the old value is still available for the check.
        var liveChatIdChanged = LiveChatId != broadcast.LiveChatId;

        Title = broadcast.Title;
        ViewerCount = broadcast.ViewerCount;
        // LiveChatId must be assigned before StartReading below, because the new pump builds its
        // source key from the current property values.
        LiveChatId = broadcast.LiveChatId;
        BroadcasterId = broadcast.BroadcasterId;

        if (liveChatIdChanged)
        {
            // StopReading clears IsReading; without it StartReading would return early and keep
            // pumping the old chat room.
            StopReading();
            StartReading();
        }

        if (wasChanged)
            Updated?.Invoke(this, EventArgs.Empty);
    }

    /// Starts the background message-pump task if not already running; idempotent.
    internal void StartReading()
    {
        if (IsReading)
            return;

        IsReading = true;
        // A new token source per run lets StopReading cancel just this pump without affecting a
        // later one.
        _readCts = new CancellationTokenSource();
        // Fire-and-forget: every exception is caught inside the loop, so the discarded task never
        // faults unobserved.
        _ = ReadMessagesLoopAsync(_readCts.Token);
    }

    /// Body of the background message-pump task — iterates the live-chat stream until cancelled or complete.
    /// <param name="ct">Cancellation token governing the pump's lifetime.</param>
    private async Task ReadMessagesLoopAsync(CancellationToken ct)
    {
        try
        {
            // The model's Guid, not the broadcast ID, is the source ID, so two models on the same
            // broadcast stay distinct.
            var sourceKey = new ChatSourceKey(Id.ToString(), LiveChatId!, BroadcasterId);
            // Handlers run on the pump's thread, one message at a time; a slow handler delays the
            // next read.
            await foreach (var message in _chatClient.ReadMessagesAsync(sourceKey, ct))
                ReceivedChatMessage?.Invoke(this, message);

            _logger.LogDebug("Chat message stream for broadcast {BroadcastId} ended.", BroadcastId);
        }
        catch (OperationCanceledException)
        {
            _logger.LogDebug("Chat message loop for broadcast {BroadcastId} was cancelled.", BroadcastId);
        }
        catch (ChatAuthenticationException)
        {
            _logger.LogWarning("Auth error reading chat messages for broadcast {BroadcastId}.", BroadcastId);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Error reading chat messages for broadcast {BroadcastId}.", BroadcastId);
        }
        finally
        {
            // A cancelled old pump can reach this after a new one has started; StopReading already
            // cleared IsReading, so only a pump that ended on its own resets it here.
            if (!ct.IsCancellationRequested)
                IsReading = false;
        }
    }

    /// Cancels and disposes the message-pump task; safe to call when no task is running.
    internal void StopReading()
    {
        // Cancel comes before Dispose so the running loop sees cancellation; the field is nulled
        // so repeated calls do nothing.
        _readCts?.Cancel();
        _readCts?.Dispose();
        _readCts = null;
        IsReading = false;
    }

    /// Stops reading and releases all resources held by this instance.
    public void Dispose() => StopReading();
}

/// Platform-agnostic live status snapshot (live flag + concurrent-viewer count).
/// <param name="IsLive">True when the target is currently broadcasting.</param>
/// <param name="ViewerCount">Most recent concurrent-viewer count.</param>
internal sealed record LiveStatus(bool IsLive, int ViewerCount)
{
    /// Shared instance representing a known-offline state; avoids repeated allocation.
    internal static LiveStatus Default { get; } = new(false, 0);
}
