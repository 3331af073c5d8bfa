/*
 * Streams Twitch chat messages to a caller by running a background pump that opens an EventSub
 * WebSocket, waits for the welcome message, registers a chat subscription over HTTP, and then
 * forwards each notification into an unbounded channel. The pump reconnects after failures with a
 * doubling delay, and follows server reconnect URLs, keeping a set of recent message ids so events
 * replayed on a new socket are dropped. The reader side yields from the channel until the pump
 * completes the writer, which happens when the server closes the socket, revokes the subscription,
 * sends a reconnect without a URL, or cancellation is requested.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Models.Chat.Twitch.Api;
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Models.Chat.Twitch;

// Reads messages from a Twitch chat source over an EventSub WebSocket, subscribing to
// channel chat through the REST API.
internal sealed class TwitchChatClient : IChatClient
{
    private static readonly Uri _eventSubUri = new("wss://eventsub.wss.twitch.tv/ws");

    private static readonly JsonSerializerOptions _jsonOptions = new(JsonSerializerDefaults.Web);

    private IChatAuthProvider _authProvider;

    private HttpClient _httpClient;

    public TwitchChatClient(IChatAuthProvider authProvider, HttpClient httpClient)
    {
        _authProvider = authProvider;
        _httpClient = httpClient;
    }

    public async IAsyncEnumerable<PrompterIncomingChatMessage> ReadMessagesAsync(
        ChatSourceKey source,
        [EnumeratorCancellation] CancellationToken ct = default)
    {
        // The pump is started without awaiting it, so messages are buffered here while the
        // consumer is slow; the loop below ends when the pump calls TryComplete on the writer.
        var channel = Channel.CreateUnbounded<PrompterIncomingChatMessage>();

        _ = PumpMessagesAsync(channel.Writer, source, ct);

        await foreach (var message in channel.Reader.ReadAllAsync(ct))
        {
            yield return message;
        }
    }

    private async Task PumpMessagesAsync(
        ChannelWriter<PrompterIncomingChatMessage> writer,
        ChatSourceKey source,
        CancellationToken ct)
    {
        // The id set and queue are created once per read and captured by the lambda, so duplicate
        // detection spans every reconnected socket, not just one session.
        var seenIds = new HashSet<string>(600);
        var seenQueue = new Queue<string>(600);
        var uri = _eventSubUri;
        var delay = TimeSpan.FromSeconds(1);

        while (!ct.IsCancellationRequested)
        {
            try
            {
                var reconnectUri = await ConnectSessionAsync(writer, uri, source, id =>
                {
                    // Add returns false for an id already in the window, which marks the event as
                    // a replay.
                    if (!seenIds.Add(id))
                        return false;
                    seenQueue.Enqueue(id);
                    // Bounds the window to the 600 newest ids: adding the 601st dequeues the
                    // oldest and removes it from the set, so that id would be accepted again if it
                    // ever came back.
                    if (seenQueue.Count > 600)
                    {
                        seenIds.Remove(seenQueue.Dequeue());
                    }

                    return true;
                }, ct);
                // A null result means the session ended cleanly (closed, revoked, or reconnect
                // without a URL), so the pump stops instead of retrying.
                if (reconnectUri is null)
                    break;
                uri = reconnectUri;
                // A successful handover to a reconnect URL resets the back-off, so a later failure
                // starts again at one second.
                delay = TimeSpan.FromSeconds(1);
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                break;
            }
            catch
            {
                // After a failure the reconnect URL is discarded and the default endpoint is used,
                // since the failed session's URL is not kept.
                uri = _eventSubUri;
                try
                {
                    await Task.Delay(delay, ct);
                }
                catch (OperationCanceledException)
                {
                    break;
                }

                // Doubles the wait up to two minutes: 1, 2, 4, 8, 16, 32, 64, then 120 seconds for
                // every further failure.
                delay = TimeSpan.FromTicks(Math.Min(delay.Ticks * 2, TimeSpan.FromMinutes(2).Ticks));
            }
        }

        writer.TryComplete();
    }

    private async Task<Uri?> ConnectSessionAsync(
        ChannelWriter<PrompterIncomingChatMessage> writer,
        Uri uri,
        ChatSourceKey source,
        Func<string, bool> isNewMessage,
        CancellationToken ct)
    {
        using var ws = new ClientWebSocket();
        await ws.ConnectAsync(uri, ct);

        var session = await ReceiveWelcomeAsync(ws, ct);
        // The subscription must be made after the welcome, because it needs the session id the
        // welcome carries.
        await SubscribeAsync(source.LiveChatId, session.Id, ct);

        // Adds one second of slack to the server's keepalive interval, defaulting to 10 seconds,
        // so with no value given the socket may stay silent for 11 seconds before the receive is
        // cancelled.
        var keepaliveTimeout = TimeSpan.FromSeconds((session.KeepaliveTimeoutSeconds ?? 10) + 1);
        while (!ct.IsCancellationRequested)
        {
            // A fresh linked source is made for each receive, so the timeout restarts after every
            // message, keepalives included, which match no case below.
            using var keepaliveCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
            keepaliveCts.CancelAfter(keepaliveTimeout);

            var text = await ReceiveTextAsync(ws, keepaliveCts.Token);
            if (text is null)
                return null; // closed

            var envelope = JsonSerializer.Deserialize<EventSubEnvelope>(text, _jsonOptions);
            if (envelope is null)
                continue;

            switch (envelope.Metadata.MessageType)
            {
                case EventSubMessageType.Notification:
                    await HandleNotification(source, envelope, writer, isNewMessage, ct);
                    break;
                case EventSubMessageType.SessionReconnect:
                {
                    var payload = JsonSerializer.Deserialize<EventSubSessionPayload>(envelope.Payload, _jsonOptions);
                    // Returning the new URL makes the pump open a fresh socket there; if the
                    // payload has no URL the pump stops.
                    return payload?.Session.ReconnectUrl is { } url ? new Uri(url) : null;
                }
                case EventSubMessageType.Revocation:
                    return null;
            }
        }

        return null;
    }

    private async Task HandleNotification(
        ChatSourceKey source,
        EventSubEnvelope envelope,
        ChannelWriter<PrompterIncomingChatMessage> writer,
        Func<string, bool> isNewMessage,
        CancellationToken ct)
    {
        // The id is recorded before parsing, so an event that parses to nothing is still treated
        // as seen.
        if (!isNewMessage(envelope.Metadata.MessageId))
            return; // old event replayed from a previous socket

        // Twitch's metadata.message_timestamp is the RFC3339 timestamp of the sent event.
        // If parsing fails, default to UtcNow so timestamps are always sensible.
        var eventTime = DateTimeOffset.TryParse(envelope.Metadata.MessageTimestamp, out var parsed)
            ? parsed
            : DateTimeOffset.UtcNow;

        var message = ParseNotification(source, envelope.Payload, eventTime);
        if (message is null)
            return;

        await writer.WriteAsync(message, ct);
    }

    private static async Task<EventSubSession> ReceiveWelcomeAsync(ClientWebSocket ws, CancellationToken ct)
    {
        using var welcomeCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        // The welcome must arrive within 10 seconds; otherwise the receive is cancelled and the
        // pump treats it as a failure.
        welcomeCts.CancelAfter(TimeSpan.FromSeconds(10));

        var text = await ReceiveTextAsync(ws, welcomeCts.Token)
                   ?? throw new ChatConnectionException("WebSocket closed before welcome message.");
        var envelope = JsonSerializer.Deserialize<EventSubEnvelope>(text, _jsonOptions)
                       ?? throw new ChatConnectionException("Invalid EventSub welcome message.");
        // Any other message type arriving first is rejected, since no session id would be
        // available for the subscription.
        if (envelope.Metadata.MessageType != EventSubMessageType.SessionWelcome)
        {
            throw new ChatConnectionException(
                $"Expected {EventSubMessageType.SessionWelcome}, got {envelope.Metadata.MessageType}.");
        }

        var session = JsonSerializer.Deserialize<EventSubSessionPayload>(envelope.Payload, _jsonOptions)?.Session
                      ?? throw new ChatConnectionException("Session payload missing in welcome message.");
        return session;
    }

    private async Task SubscribeAsync(string userId, string sessionId, CancellationToken ct)
    {
        // The same LiveChatId is sent as both broadcaster and user id, so the subscription reads
        // the chat of that account's own channel as that account.
        var request = new
        {
            type = "channel.chat.message",
            version = "1",
            condition = new { broadcaster_user_id = userId, user_id = userId },
            transport = new { method = "websocket", session_id = sessionId }
        };

        var body = JsonSerializer.Serialize(request);
        using var req = new HttpRequestMessage(
            HttpMethod.Post,
            "https://api.twitch.tv/helix/eventsub/subscriptions");
        // Auth headers are added by the provider before sending; a non-success status throws and
        // the pump retries with back-off.
        await _authProvider.AuthorizeRequestAsync(req.Headers, ct);
        req.Content = new StringContent(body, Encoding.UTF8, "application/json");

        var response = await _httpClient.SendAsync(req, ct);
        await response.EnsureSuccessStatusCodeWithBodyAsync(ct);
    }

    private static async Task<string?> ReceiveTextAsync(ClientWebSocket ws, CancellationToken ct)
    {
        // The pooled buffer may be larger than 8192 bytes; each frame fills at most its length,
        // and the finally block returns it even when the receive throws.
        var buffer = ArrayPool<byte>.Shared.Rent(8192);
        try
        {
            var sb = new StringBuilder();
            WebSocketReceiveResult result;
            do
            {
                try
                {
                    result = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), ct);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch
                {
                    // Connection was aborted without a close handshake (network drop, server reset).
                    // Rethrown so the pump treats it as a failure and reconnects with back-off.
                    throw;
                }

                // A close frame yields null, which the callers read as an orderly end of the
                // socket.
                if (result.MessageType == WebSocketMessageType.Close)
                    return null;
                // Frames are appended until EndOfMessage, so a JSON message spread over several
                // frames is joined into one string.
                sb.Append(Encoding.UTF8.GetString(buffer, 0, result.Count));
            } while (!result.EndOfMessage);

            return sb.ToString();
        }
        finally
        {
            ArrayPool<byte>.Shared.Return(buffer);
        }
    }

    private static PrompterIncomingChatMessage? ParseNotification(ChatSourceKey source, JsonElement payload, DateTimeOffset timestamp)
    {
        var decoded = JsonSerializer.Deserialize<EventSubNotificationPayload<TwitchChatMessageEvent>>(payload, _jsonOptions);
        var chatEvent = decoded?.Event;
        // Events without a parsed body or a chatter name are skipped and return null, so nothing
        // is written to the channel.
        if (chatEvent is null || string.IsNullOrEmpty(chatEvent.ChatterUserName))
        {
            return null;
        }
        // Fragments are converted in their original order so the message can be rebuilt piece by
        // piece.
        var fragments = chatEvent.Message.Fragments.Select(frag => frag.ToPrompterChatFragment()).ToArray();

        return new PrompterTwitchChatMessage(
            chatEvent.MessageId,
            source.SourceId,
            chatEvent.BroadcasterUserId,
            chatEvent.MessageType.ToString(),
            chatEvent.ChatterUserName,
            string.IsNullOrEmpty(chatEvent.Color) ? string.Empty : chatEvent.Color,
            chatEvent.Message.Text,
            fragments);
    }
}
