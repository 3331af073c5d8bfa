using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Models.Chat.YouTube.Protos;
using Obvoto.Prompter.Rendering;
using Grpc.Core;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Chat.YouTube;

/// <summary>
/// The message pump: renews the gRPC stream (with backoff) and normalizes its responses into a
/// single ordered sequence for consumers.
/// </summary>
internal sealed partial class YouTubeChatClient
{
    // Items the pump hands over, in order: deliveries, together with the end of each response page
    // (to update the resume token).
    private abstract record PumpItem;
    private sealed record Delivery(string MessageId, ChatEvent Event) : PumpItem;
    private sealed record PageEnd(string? NextPageToken) : PumpItem;
    // Marks a message as handled without delivering it, so a reconnect won't send it again.
    private sealed record Skipped(string MessageId) : PumpItem;

    // The messages produced in the current gap, held back while the consumer is waiting for the
    // gap's page token: a deletion that turns out to concern one of them lets it end without being
    // sent, and the page-end that would retire it waits for the gap to be confirmed complete.
    private sealed class ReplayBuffer
    {
        /// <summary>
        /// The author id is kept beside each message so a user-wide removal can match it. Page-ends
        /// sit in the same list to keep their order relative to the messages.
        /// </summary>
        private readonly LinkedList<(PumpItem Item, string? AuthorId)> _items = new();
        /// <summary>
        /// Counts only deliveries; page-ends don't count toward the cap.
        /// </summary>
        private int _messageCount;

        public ReplayBuffer(DateTimeOffset resumedAt)
        {
            ResumedAt = resumedAt;
        }

        internal DateTimeOffset ResumedAt { get; }
        internal bool IsEmpty => _items.Count == 0;

        /// <summary>
        /// Buffers a message, returning the id of the oldest still buffered if the cap pushed it out
        /// - it can then be neither struck nor replayed.
        /// </summary>
        internal string? Add(Delivery message, string? authorId)
        {
            _items.AddLast((message, authorId));
            if (++_messageCount <= MaxReplayedMessages)
            {
                return null;
            }

            // Evicts the first delivery, passing over any page-ends ahead of it, which stay in
            // place. With the cap at 200, the 201st add evicts the oldest message and returns its
            // id.
            for (var node = _items.First; node is not null; node = node.Next)
            {
                if (node.Value.Item is Delivery delivery)
                {
                    _items.Remove(node);
                    _messageCount--;
                    return delivery.MessageId;
                }
            }

            return null;
        }

        internal void AddPageEnd(PageEnd pageEnd) => _items.AddLast((pageEnd, null));

        /// <summary>
        /// Strikes the buffered messages a deletion concerns - the one it names, or every one of the
        /// message's author's - returning their ids.
        /// </summary>
        internal List<string> Strike(ChatRemoval removal)
        {
            var removed = new List<string>();
            var node = _items.First;
            while (node is not null)
            {
                // Taken before any removal, since a removed node no longer links to the next one.
                var next = node.Next;
                // A message removal matches by message id and a user removal by author id. Any
                // other removal type strikes nothing.
                if (node.Value.Item is Delivery { MessageId: var messageId }
                    && (removal is ChatMessageRemoval msgRemoval ? messageId == msgRemoval.MessageId
                        : removal is ChatUserMessagesRemoval userRemoval && userRemoval.UserId == node.Value.AuthorId))
                {
                    _items.Remove(node);
                    _messageCount--;
                    removed.Add(messageId);
                }

                node = next;
            }

            return removed;
        }

        /// <summary>
        /// Returns messages and page-ends in arrival order and leaves the buffer empty.
        /// </summary>
        internal List<PumpItem> Drain()
        {
            var drained = new List<PumpItem>(_items.Count);
            foreach (var (item, _) in _items)
            {
                drained.Add(item);
            }
            _items.Clear();
            _messageCount = 0;
            return drained;
        }
    }

    private async Task PumpMessagesAsync(
        ChannelWriter<PumpItem> writer, ChatSourceKey source, ChatResumeState resume, CancellationToken ct)
    {
        // Ids sent on earlier connections, to not send items twice on reconnect.
        var written = new BoundedIdSet(600);
        var pageToken = resume.PageToken;
        // The messages from the gap since the last page-end. On a fresh start nothing earlier is in
        // scope, so there is no gap to replay.
        var replay = pageToken is not null ? new ReplayBuffer(_timeProvider.GetUtcNow()) : null;
        var transientBackoff = _initialTransientBackoff;
        var rateLimitBackoff = _initialRateLimitBackoff;
        var streamEnded = false;
        try
        {
            while (!ct.IsCancellationRequested && !streamEnded)
            {
                var reconnectDelay = _gracefulReconnectDelay;
                // Fixed per connection. An InvalidArgument is treated as a rejected token only
                // when this connection was resumed.
                var resumed = pageToken is not null;
                var startedAt = _timeProvider.GetTimestamp();
                var responses = 0;
                var items = 0;
                string endReason = "closed by server";
                var endLevel = LogLevel.Debug;
                try
                {
                    var request = new LiveChatMessageListRequest { LiveChatId = source.LiveChatId };
                    request.Part.AddRange(["id", "snippet", "authorDetails"]);
                    if (pageToken is not null)
                    {
                        request.PageToken = pageToken;
                    }

                    await foreach (var response in _api.StreamListAsync(request, ct))
                    {
                        // Any response proves the connection works, so both backoffs start over.
                        transientBackoff = _initialTransientBackoff;
                        rateLimitBackoff = _initialRateLimitBackoff;
                        responses++;
                        items += response.Items.Count;
                        foreach (var item in response.Items)
                        {
                            if (item.Id is null)
                            {
                                continue;
                            }

                            // A message already delivered comes around again on a reconnect that lands
                            // before the server has captured the token's page - drop it.
                            var type = item.Snippet?.Type ?? LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.InvalidType;
                            // The resume check short-circuits, so ids delivered on an earlier run
                            // aren't added to the set.
                            var wasDelivered = resume.WasDelivered(item.Id) || !written.Add(item.Id);
                            switch (type)
                            {
                                case LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.TextMessageEvent:
                                case LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.SuperChatEvent:
                                case LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.SuperStickerEvent:
                                    break;
                                default:
                                    LogNonTextItem(source.SourceId, type, item.Id, wasDelivered);
                                    break;
                            }

                            // Tombstones pass even when their id was seen before, so the deletion
                            // still reaches the consumer.
                            if (wasDelivered && type != LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.Tombstone)
                            {
                                continue;
                            }

                            // Removal is tried first; only an item that isn't a removal is
                            // converted to a message.
                            ChatEvent? chatEvent = item.ToChatRemoval(source.SourceId);
                            if (chatEvent is null && ConvertMessage(source, item) is { } message)
                            {
                                chatEvent = new ChatMessageEvent(message);
                            }

                            if (chatEvent is null)
                            {
                                continue;
                            }

                            var delivery = new Delivery(item.Id, chatEvent);

                            // Items from the gap since the last page-end wait for that page-end, which
                            // only arrives once the whole gap has been replayed - and a consumer may
                            // hold these back. A deletion therefore mustn't outrun them: one that
                            // concerns a still-held message gets struck from the gap instead of being
                            // sent, and once a message outside the gap is seen, everything still held
                            // overlapped the stream the consumer already has and is sent right away.
                            if (replay is not null)
                            {
                                if (chatEvent is ChatRemoval removal)
                                {
                                    // A removal is never held itself. It strikes matching held
                                    // messages, marks them skipped, and is then sent as usual.
                                    foreach (var removedId in replay.Strike(removal))
                                    {
                                        writer.TryWrite(new Skipped(removedId));
                                    }
                                }
                                else if (IsFromGap(item, replay.ResumedAt))
                                {
                                    // A message without author details has no author id, so no
                                    // user-wide removal can strike it.
                                    if (replay.Add(delivery, item.AuthorDetails?.ChannelId) is { } dropped)
                                    {
                                        writer.TryWrite(new Skipped(dropped));
                                    }
                                    continue;
                                }
                                else
                                {
                                    // The first message published after the resume point releases
                                    // everything held, before that message is written, so order is
                                    // kept.
                                    DrainReplay();
                                }
                            }

                            await writer.WriteAsync(delivery, ct);
                        }

                        if (response.HasNextPageToken)
                        {
                            pageToken = response.NextPageToken;
                            // While messages are held, the page token must not move past them.
                            // Otherwise a reconnect could resume beyond messages never delivered.
                            if (replay is { IsEmpty: false })
                            {
                                // The gap isn't confirmed complete yet, so its page-end moves along with
                                // its items - a closing drain then can't outrun it either.
                                replay.AddPageEnd(new PageEnd(pageToken));
                            }
                            else
                            {
                                await writer.WriteAsync(new PageEnd(pageToken), ct);
                            }
                        }

                        if (response.HasOfflineAt)
                        {
                            // The broadcast ended: close the stream instead of reconnecting.
                            streamEnded = true;
                            endReason = "broadcast offline";
                            endLevel = LogLevel.Information;
                            break;
                        }
                    }
                }
                catch (RpcException ex) when (ex.StatusCode == StatusCode.InvalidArgument && resumed && responses == 0)
                {
                    // The token expired (or was rejected): start a fresh stream right away. Items between
                    // the reconnect point and the connection drop are lost.
                    endReason = $"page token rejected ({ex.StatusCode}: {ex.Status.Detail})";
                    endLevel = LogLevel.Information;
                    pageToken = null;
                    // Clears the stored token, so a later resume also starts fresh.
                    writer.TryWrite(new PageEnd(null));
                    reconnectDelay = TimeSpan.Zero;
                }
                catch (RpcException ex) when (ex.StatusCode is StatusCode.NotFound or StatusCode.PermissionDenied)
                {
                    endReason = $"chat unavailable ({ex.StatusCode})";
                    endLevel = LogLevel.Information;
                    // Returning ends the pump; the outer finally releases held items and completes
                    // the channel.
                    return;
                }
                catch (RpcException ex) when (ex.StatusCode == StatusCode.ResourceExhausted)
                {
                    endReason = $"rate limited ({ex.StatusCode})";
                    endLevel = LogLevel.Information;
                    reconnectDelay = rateLimitBackoff;
                    // Doubles per failure: 30 s, 60 s, 120 s, 240 s, 480 s, then 600 s from there
                    // on.
                    rateLimitBackoff = TimeSpan.FromTicks(Math.Min(rateLimitBackoff.Ticks * 2, _maxRateLimitBackoff.Ticks));
                }
                catch (ChatAuthenticationException)
                {
                    endReason = "authentication failed";
                    endLevel = LogLevel.Information;
                    return;
                }
                catch (OperationCanceledException) when (ct.IsCancellationRequested)
                {
                    endReason = "cancelled";
                    return;
                }
                catch (Exception ex)
                {
                    var status = (ex as RpcException)?.Status;
                    endReason = status is null ? $"failed ({ex.GetType().Name})" : $"failed ({status.Value.StatusCode}: {status.Value.Detail})";
                    endLevel = LogLevel.Information;
                    // Transient - back off over the upcoming reconnect instead of dropping the token.
                    reconnectDelay = transientBackoff;
                    // Doubles per failure: 1 s, 2 s, 4 s … 64 s, then 120 s from there on.
                    transientBackoff = TimeSpan.FromTicks(Math.Min(transientBackoff.Ticks * 2, _maxTransientBackoff.Ticks));
                }
                finally
                {
                    LogStreamEnded(
                        endLevel, source.SourceId, _timeProvider.GetElapsedTime(startedAt), responses, items,
                        resumed, endReason);
                }

                if (responses > 0 && !ct.IsCancellationRequested)
                {
                    // The connection produced responses, so the gap has been replayed: release what is still held.
                    DrainReplay();
                }

                if (streamEnded)
                {
                    break;
                }

                try
                {
                    // A zero delay, as after a rejected token, reconnects immediately.
                    await Task.Delay(reconnectDelay, _timeProvider, ct);
                }
                catch (OperationCanceledException)
                {
                    return;
                }
            }
        }
        finally
        {
            // Unless cancelled, everything still held goes out before the stream completes.
            if (!ct.IsCancellationRequested)
            {
                DrainReplay();
            }

            // Completing the channel ends the consumer's read loop normally in every exit path.
            writer.TryComplete();
        }

        // Sends everything the gap still holds, in order, and stops buffering.
        void DrainReplay()
        {
            if (replay is null)
            {
                return;
            }

            foreach (var item in replay.Drain())
            {
                writer.TryWrite(item);
            }
            // Buffering is only ever set up at the start, so later reconnects in this pump rely on
            // the id set alone.
            replay = null;
        }
    }

    /// <summary>
    /// Whether the item was produced during a gap the consumer may still be waiting on (published
    /// before the resumed stream started): only those are buffered for a possible replay.
    /// </summary>
    private static bool IsFromGap(LiveChatMessage item, DateTimeOffset resumedAt)
        => DateTimeOffset.TryParse(item.Snippet?.PublishedAt, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var publishedAt)
           && publishedAt < resumedAt;

    [LoggerMessage(Message =
        "YouTube chat stream for source {SourceId} ended after {Duration} with {Responses} responses and {Items} items (resumed: {Resumed}): {EndReason}")]
    private partial void LogStreamEnded(
        LogLevel level, string sourceId, TimeSpan duration, int responses, int items, bool resumed, string endReason);

    [LoggerMessage(Level = LogLevel.Debug, Message = "YouTube chat item for source {SourceId}: {Type} {MessageId} (id seen before: {Seen})")]
    private partial void LogNonTextItem(
        string sourceId, LiveChatMessageSnippet.Types.TypeWrapper.Types.Type type, string messageId, bool seen);

    private PrompterIncomingChatMessage? ConvertMessage(ChatSourceKey source, LiveChatMessage msg)
    {
        if (msg.Snippet is not { } snippet || msg.AuthorDetails is not { } author)
        {
            return null;
        }

        var type = snippet.Type;
        var messageContent = type switch
        {
            LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.TextMessageEvent => snippet.DisplayMessage,
            // A paid message without a comment has an empty one, so its display text is shown.
            LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.SuperChatEvent =>
                snippet.SuperChatDetails?.UserComment is { Length: > 0 } comment ? comment : snippet.DisplayMessage,
            LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.SuperStickerEvent => snippet.DisplayMessage,
            _ => null
        };
        if (string.IsNullOrEmpty(messageContent))
        {
            return null;
        }

        PrompterSuperChatData? superChatData = snippet?.SuperChatDetails is null
            ? null
            : new PrompterSuperChatData(
                Convert.ToInt64(snippet.SuperChatDetails.AmountMicros),
                snippet.SuperChatDetails.Currency,
                snippet.SuperChatDetails.AmountDisplayString,
                Convert.ToInt32(snippet.SuperChatDetails.Tier));

        PrompterSuperStickerData? superStickerData = snippet?.SuperStickerDetails is null
            ? null
            : new PrompterSuperStickerData(
                snippet.SuperStickerDetails.SuperStickerMetadata.StickerId,
                snippet.SuperStickerDetails.SuperStickerMetadata.AltText,
                Convert.ToInt64(snippet.SuperStickerDetails.AmountMicros),
                snippet.SuperStickerDetails.Currency,
                snippet.SuperStickerDetails.AmountDisplayString,
                Convert.ToInt32(snippet.SuperStickerDetails.Tier));

        var userId = author.ChannelId;
        var username = author.DisplayName ?? string.Empty;

        return new PrompterYouTubeChatMessage(
            Id: msg.Id,
            SourceId: source.SourceId,
            BroadcasterId: source.BroadcasterId,
            MessageType: type.ToString(),
            UserId: userId,
            Username: username,
            UserColor: string.Empty,
            Text: messageContent,
            SuperChat: superChatData,
            SuperSticker: superStickerData,
            Badges: author.ToPrompterChatBadges(_localization));
    }
}
