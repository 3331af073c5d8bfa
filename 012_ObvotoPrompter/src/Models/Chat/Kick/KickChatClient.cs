/*
 * Reads Kick chat by starting a background pump and yielding whatever the pump writes into an
 * unbounded channel. Each pump round is one session: it asks the chatroom bridge for the realtime
 * URL, opens a WebSocket, subscribes to the chatroom's Pusher channel, answers server pings and
 * passes every other event through ToChatEvent. If a session throws, the next one starts after a
 * delay that doubles from one second up to two minutes. If the server closes the session, the next
 * one starts at once and the delay goes back to one second. One BoundedIdSet lives across all
 * sessions, so a message delivered again after a reconnect is dropped. When the pump stops, it
 * completes the channel, and that ends the enumeration.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Channels;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Rendering;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Chat.Kick;

/// <summary>
/// Reads one Kick chatroom. The chatroom bridge names the realtime endpoint; the client then
/// subscribes to the chatroom's Pusher channel and turns its events into chat messages and
/// removals. A lost connection is opened again with a growing delay.
/// </summary>
internal sealed class KickChatClient(HttpClient httpClient, ILogger<KickChatClient> logger) : IChatClient
{
    /// <summary>
    /// ToChatEvent compares against these exact names, so any other event, such as Pusher's own
    /// subscription replies, produces no chat event.
    /// </summary>
    private const string ChatMessageEventName = "App\\Events\\ChatMessageEvent";
    private const string MessageDeletedEventName = "App\\Events\\MessageDeletedEvent";
    private const string UserBannedEventName = "App\\Events\\UserBannedEvent";
    /// <summary>
    /// Both timeouts go with the ping text into every ReceiveWithKeepaliveAsync call of a session.
    /// </summary>
    private static readonly TimeSpan IdleTimeout = TimeSpan.FromSeconds(120);
    private static readonly TimeSpan PongTimeout = TimeSpan.FromSeconds(30);

    /// <summary>
    /// The resume state is ignored, and each call starts its own pump and its own duplicate set.
    /// The enumeration ends when the pump completes the channel or when ct cancels ReadAllAsync.
    /// </summary>
    public async IAsyncEnumerable<ChatEvent> ReadEventsAsync(ChatSourceKey source, ChatResumeState resume, [EnumeratorCancellation] CancellationToken ct = default)
    {
        // Pusher keeps no backlog, so there is nothing to resume from.
        _ = resume;

        // Unbounded, so a slow consumer never holds up the socket loop; unread events queue in
        // memory instead.
        Channel<ChatEvent> buffer = Channel.CreateUnbounded<ChatEvent>();
        // The pump is not awaited; the same ct stops both the pump and the reader loop below.
        _ = PumpEventsAsync(buffer.Writer, source, ct);

        await foreach (ChatEvent evt in buffer.Reader.ReadAllAsync(ct))
            yield return evt;
    }

    private async Task PumpEventsAsync(ChannelWriter<ChatEvent> writer, ChatSourceKey source, CancellationToken ct)
    {
        // Holds up to 600 message ids and is shared by every session of this pump; Add returns
        // false for an id already held.
        BoundedIdSet seenIds = new(600);
        TimeSpan delay = TimeSpan.FromSeconds(1);

        while (!ct.IsCancellationRequested)
        {
            try
            {
                // Returns normally when the server closes the socket or ct is cancelled; every
                // other failure arrives as an exception.
                await ReadSessionAsync(writer, source, seenIds, ct);
                // A session that ended without an exception resets the backoff, so the reconnect
                // below happens with no wait.
                delay = TimeSpan.FromSeconds(1);
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                // Only cancellation of this pump's own token ends the loop; any other
                // OperationCanceledException falls to the retry branch.
                break;
            }
            catch (Exception ex)
            {
                // Failures include a non-success HTTP status from the bridge, a URL that is not
                // valid, a frame that is not valid JSON, and socket errors; each one ends the
                // session and leads to a retry.
                logger.LogWarning(ex, "Kick chat connection for chatroom {ChatroomId} failed; retrying in {Delay}.", source.LiveChatId, delay);
                try
                {
                    // If ct is cancelled during the wait, the pump stops instead of retrying.
                    await Task.Delay(delay, ct);
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                // Doubles the delay up to a cap of two minutes: 1, 2, 4, 8, 16, 32 and 64 seconds,
                // then 128 is capped to 120 and the delay stays there.
                delay = TimeSpan.FromTicks(Math.Min(delay.Ticks * 2, TimeSpan.FromMinutes(2).Ticks));
            }
        }

        // TryComplete does not throw if the channel is already complete, and it lets ReadAllAsync
        // finish once the queued events are read.
        writer.TryComplete();
    }

    private async Task ReadSessionAsync(ChannelWriter<ChatEvent> writer, ChatSourceKey source, BoundedIdSet seenIds, CancellationToken ct)
    {
        // The endpoint is fetched again for every session, so a reconnect may use a different URL.
        Uri endpoint = await GetRealtimeEndpointAsync(source, ct);
        using WebSocketTextClient ws = await WebSocketTextClient.ConnectAsync(endpoint, logger, ct);

        // Subscribes with an empty first field to chatrooms.{LiveChatId}.v2; for example,
        // LiveChatId 12345 gives chatrooms.12345.v2.
        string subscribe = JsonSerializer.Serialize(
            new PusherRequest<PusherSubscribeData>("pusher:subscribe", new PusherSubscribeData(string.Empty, $"chatrooms.{source.LiveChatId}.v2")),
            KickJsonContext.Default.PusherSubscribeRequest);
        await ws.SendAsync(subscribe, ct);

        // The ping text is built once and reused for each receive of this session.
        string ping = JsonSerializer.Serialize(new PusherRequest<PusherPingData>("pusher:ping", new PusherPingData()), KickJsonContext.Default.PusherPingRequest);
        while (!ct.IsCancellationRequested)
        {
            string? raw = await ws.ReceiveWithKeepaliveAsync(ping, IdleTimeout, PongTimeout, ct);
            // A null result here ends the session normally, so the pump does not count it as a
            // failure.
            if (raw is null)
                return; // closed by the server; the pump opens a new session

            // Invalid JSON throws and ends the session; a frame that deserializes to null is only
            // skipped.
            PusherEvent? pusherEvent = JsonSerializer.Deserialize(raw, KickJsonContext.Default.PusherEvent);
            if (pusherEvent is null)
                continue;

            // The server's ping is answered with a pong, and the ping itself is never turned into
            // a chat event.
            if (pusherEvent.Event == "pusher:ping")
            {
                string pong = JsonSerializer.Serialize(new PusherRequest<PusherPingData>("pusher:pong", new PusherPingData()), KickJsonContext.Default.PusherPingRequest);
                await ws.SendAsync(pong, ct);
                continue;
            }

            // Returns null for duplicates, empty data and event names that are not handled, and
            // those are not written.
            ChatEvent? evt = ToChatEvent(source, pusherEvent, seenIds);
            if (evt is not null)
                await writer.WriteAsync(evt, ct);
        }
    }

    private async Task<Uri> GetRealtimeEndpointAsync(ChatSourceKey source, CancellationToken ct)
    {
        // Names this client by SourceId with the tag "prompter" and offers Pusher as the only
        // provider it accepts.
        KickRealtimeDescriptorRequest request = new(
            new KickRealtimeClient(source.SourceId, "prompter"),
            new KickRealtimeCapabilities([KickRealtimeProvider.Pusher]));
        using HttpResponseMessage response = await httpClient.PostAsJsonAsync(
            $"{KickChatPlatformProvider._chatroomBridgeBaseUrl}/api/realtime", request, KickJsonContext.Default.KickRealtimeDescriptorRequest, ct);
        // A non-success status throws here, and the pump retries it with backoff.
        response.EnsureSuccessStatusCode();
        KickRealtimeDescriptorResponse descriptor = await response.Content.ReadFromJsonAsync(KickJsonContext.Default.KickRealtimeDescriptorResponse, ct)
            ?? throw new ChatConnectionException("Kick realtime descriptor missing.");
        // new Uri throws on a URL that is not absolute, and the pump then retries like any other
        // failure.
        return new Uri(descriptor.Url);
    }

    /// <summary>
    /// Pusher sends an event's data as a JSON string; a message already seen is dropped.
    /// </summary>
    internal static ChatEvent? ToChatEvent(ChatSourceKey source, PusherEvent pusherEvent, BoundedIdSet seenIds)
    {
        // Data may be a JSON string that contains JSON, or inline JSON. GetString unwraps the
        // first form and GetRawText keeps the second as text, so both reach the deserializers
        // below as JSON text.
        string? data = pusherEvent.Data.ValueKind == JsonValueKind.String ? pusherEvent.Data.GetString() : pusherEvent.Data.GetRawText();
        if (string.IsNullOrEmpty(data))
            return null;

        switch (pusherEvent.Event)
        {
            case ChatMessageEventName:
                // The && stops at a missing sender, so a message without a sender never uses up
                // its id in seenIds.
                KickChatMessageEvent? message = JsonSerializer.Deserialize(data, KickJsonContext.Default.KickChatMessageEvent);
                if (message?.Sender is null || !seenIds.Add(message.Id))
                    return null;
                // The whole content becomes one Text fragment, so nothing inside it is split into
                // other fragment types.
                PrompterChatFragment[] fragments = [new PrompterChatFragment(PrompterChatFragmentType.Text, message.Content, null, null, null, null)];
                return new ChatMessageEvent(new PrompterKickChatMessage(
                    message.Id,
                    source.SourceId,
                    source.BroadcasterId,
                    "message",
                    message.Sender.Id.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    message.Sender.Username,
                    message.Sender.Identity?.Color ?? string.Empty,
                    message.Content,
                    fragments,
                    message.ToPrompterChatReplyData(),
                    message.Sender.Identity?.ToPrompterChatBadges() ?? []));
            case MessageDeletedEventName:
                // Deletions and bans go through the duplicate check only if ToChatRemoval does one
                // itself; this switch does not check them.
                return JsonSerializer.Deserialize(data, KickJsonContext.Default.KickMessageDeletedEvent)?.ToChatRemoval(source.SourceId);
            case UserBannedEventName:
                return JsonSerializer.Deserialize(data, KickJsonContext.Default.KickUserBannedEvent)?.ToChatRemoval(source.SourceId);
            default:
                return null;
        }
    }
}
