/*
 * Reads chat from a Twitch EventSub websocket and turns its notifications into chat events for the
 * prompter. ReadEventsAsync starts a background pump that writes into an unbounded channel and
 * yields whatever arrives there. The pump runs one websocket session after another, following
 * reconnect URLs and backing off after failures, and keeps a window of recent message ids across
 * sessions to drop repeats. Each session waits for the welcome message, subscribes on the base URL
 * only, and then reads envelopes under a keepalive timeout. The reader's user id is cached against
 * the access token it was fetched with.
 */
#pragma warning disable CS8600, CS8601, CS8602

using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Models.Chat.Twitch.Api;
using Obvoto.Prompter.Rendering;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Channels;

namespace Obvoto.Prompter.Models.Chat.Twitch;

internal sealed class TwitchChatClient : IChatClient
{
    /// <summary>
    /// Base EventSub endpoint; ConnectSessionAsync compares the session URI with it to decide
    /// whether subscriptions must be created.
    /// </summary>
    private static readonly Uri _eventSubUri = new("wss://eventsub.wss.twitch.tv/ws");
    /// <summary>
    /// Subscribed after the chat message subscription; HandleNotification maps these types to
    /// removals or a full clear.
    /// </summary>
    private static readonly string[] _moderationSubscriptionTypes = ["channel.chat.message_delete", "channel.chat.clear_user_messages", "channel.chat.clear"];

    private readonly IChatAuthProvider _authProvider;
    private readonly HttpClient _httpClient;
    private readonly ILogger<TwitchChatClient> _logger;
    /// <summary>
    /// Shares this client's auth provider and HTTP client; it is restarted for every session and
    /// asked for badges on each chat message.
    /// </summary>
    private readonly TwitchChatBadgeResolver _badges;

    // Cached per reader credential: each ConnectSessionAsync (the initial + every reconnect
    // EventSub session) subscribes from a fresh websocket session_id, which needs the reader's
    // Twitch user id. Resolving it needs an API round-trip, so it's done once per credential.
    private string _readerAccessToken;
    /// <summary>
    /// Only valid while _readerAccessToken equals the provider's current token; both are written
    /// together after a successful lookup.
    /// </summary>
    private string _readerUserId;

    public TwitchChatClient(IChatAuthProvider authProvider, HttpClient httpClient, ILogger<TwitchChatClient> logger)
    {
        this._authProvider = authProvider;
        this._httpClient = httpClient;
        this._logger = logger;
        this._badges = new(this._authProvider, this._httpClient, this._logger);
    }

    public async IAsyncEnumerable<ChatEvent> ReadEventsAsync(ChatSourceKey source, ChatResumeState resume, [EnumeratorCancellation] CancellationToken ct = default)
    {
        // Twitch EventSub emits no backlog: resume gives no cursor, there is nothing to replay,
        // and the live stream simply continues from the new session.
        _ = resume;

        // Unbounded, so the pump never waits on a slow reader and events pile up in memory until
        // read.
        Channel<ChatEvent> buffer = Channel.CreateUnbounded<ChatEvent>();
        using CancellationTokenSource pumpCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        // Not awaited: the pump runs alongside the enumeration and completes the writer when it
        // stops, which ends the loop below.
        _ = this.PumpMessagesAsync(buffer.Writer, source, pumpCts.Token);

        try
        {
            await foreach (ChatEvent evt in buffer.Reader.ReadAllAsync(ct))
                yield return evt;
        }
        finally
        {
            // Stops the pump when the consumer quits early, for example by breaking out of the
            // loop, not only when ct is cancelled.
            pumpCts.Cancel();
        }
    }

    private async Task PumpMessagesAsync(ChannelWriter<ChatEvent> writer, ChatSourceKey source, CancellationToken ct)
    {
        // Keeps the 600 most recent notification ids across all sessions of this pump, so a
        // notification seen again after a reconnect is dropped.
        HashSet<string> seenIds = new(capacity: 600);
        Queue<string> seenQueue = new(capacity: 600);
        bool isNewMessage(string id)
        {
            if (!seenIds.Add(id))
                return false;

            seenQueue.Enqueue(id);
            // On the 601st new id the count reaches 601, so the oldest id leaves both the queue
            // and the set, keeping each at 600.
            if (seenQueue.Count > 600)
                seenIds.Remove(seenQueue.Dequeue());

            return true;
        }

        Uri uri = _eventSubUri;
        TimeSpan delay = TimeSpan.FromSeconds(1);

        while (!ct.IsCancellationRequested)
        {
            try
            {
                // Returns the reconnect URL to follow next, or null when the session ended without
                // one.
                Uri next = await this.ConnectSessionAsync(writer, uri, source, isNewMessage, ct);
                if (next is null)
                    break; // graceful close

                uri = next;
                // A session that reached a reconnect counts as healthy, so the backoff starts
                // again at one second.
                delay = TimeSpan.FromSeconds(1);
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                break;
            }
            catch
            {
                // After a failure the next session starts at the base URL, so the subscriptions
                // are created again.
                uri = _eventSubUri;
                try
                {
                    await Task.Delay(delay, ct);
                }
                catch (OperationCanceledException)
                {
                    break;
                }

                // Doubles up to a cap of two minutes: 1, 2, 4, 8, 16, 32, 64, then 120 seconds.
                delay = TimeSpan.FromTicks(Math.Min(delay.Ticks * 2, TimeSpan.FromMinutes(2).Ticks));
            }
        }

        // Completing the channel ends the consumer's ReadAllAsync loop.
        writer.TryComplete();
    }

    // Returns the reconnect URL when the session asks to reconnect; null otherwise (e.g. closed/revoked).
    private async Task<Uri> ConnectSessionAsync(ChannelWriter<ChatEvent> writer, Uri uri, ChatSourceKey source, Func<string, bool> isNewMessage, CancellationToken ct)
    {
        using WebSocketTextClient ws = await WebSocketTextClient.ConnectAsync(uri, this._logger, ct);

        EventSubSession session = await ReceiveWelcomeAsync(ws, ct);
        // The chat subscription is required: its failure throws out of the session and leads to a
        // reconnect, whereas moderation failures are only logged.
        // A session reached through a reconnect URL keeps the subscriptions of the previous one.
        if (uri == _eventSubUri)
        {
            await this.SubscribeAsync("channel.chat.message", source.LiveChatId, session.Id, ct);
            await this.SubscribeModerationAsync(source.LiveChatId, session.Id, ct);
        }

        // Runs for every session, including those reached through a reconnect URL.
        this._badges.StartSession(source.LiveChatId, ct);

        // Twitch's keepalive timeout plus one second of slack; with no value given it is 10 + 1 =
        // 11 seconds.
        TimeSpan keepaliveTimeout = TimeSpan.FromSeconds((session.KeepaliveTimeoutSeconds ?? 10) + 1);
        while (!ct.IsCancellationRequested)
        {
            using CancellationTokenSource keepaliveCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
            // A fresh timer for each read, so any received message resets it; when it fires, the
            // read is cancelled and the session ends through the pump's failure path.
            keepaliveCts.CancelAfter(keepaliveTimeout);

            string raw = await ws.ReceiveAsync(keepaliveCts.Token);
            // A closed socket returns null, and the pump then stops for good instead of
            // reconnecting.
            if (raw is null)
                return null; // closed

            EventSubEnvelope envelope = JsonSerializer.Deserialize(raw, TwitchJsonContext.Default.EventSubEnvelope);
            if (envelope is null)
                continue;

            // Message types not listed here, such as keepalives, just lead to the next read.
            switch (envelope.Metadata.MessageType)
            {
                case EventSubMessageType.Notification:
                    await this.HandleNotification(source, envelope, writer, isNewMessage, ct);
                    break;
                case EventSubMessageType.SessionReconnect:
                    EventSubSessionPayload reconnect = JsonSerializer.Deserialize(envelope.Payload, TwitchJsonContext.Default.EventSubSessionPayload);
                    string reconnectUrl = reconnect?.Session.ReconnectUrl;
                    // Without a reconnect URL the null result ends the pump.
                    return reconnectUrl != null ? new Uri(reconnectUrl) : null;
                case EventSubMessageType.Revocation:
                    // Our subscription was revoked; this session ends.
                    return null;
            }
        }

        return null;
    }

    private async Task HandleNotification(ChatSourceKey source, EventSubEnvelope envelope, ChannelWriter<ChatEvent> writer, Func<string, bool> isNewMessage, CancellationToken ct)
    {
        // Duplicates are dropped by metadata message id before any payload is parsed.
        if (!isNewMessage(envelope.Metadata.MessageId))
            return;

        // The timestamp falls back to the current time when it does not parse; only chat messages
        // use it.
        DateTimeOffset timestamp = DateTimeOffset.TryParse(envelope.Metadata.MessageTimestamp, out DateTimeOffset parsed) ? parsed : DateTimeOffset.UtcNow;

        // Any subscription type not matched here is parsed as a chat message.
        ChatEvent evt = envelope.Metadata.SubscriptionType switch
        {
            "channel.chat.message_delete" =>
                JsonSerializer.Deserialize(envelope.Payload, TwitchJsonContext.Default.ChatMessageDeleteNotification)
                    ?.Event?.ToChatRemoval(source.SourceId),
            "channel.chat.clear_user_messages" =>
                JsonSerializer.Deserialize(envelope.Payload, TwitchJsonContext.Default.ChatClearUserMessagesNotification)
                    ?.Event?.ToChatRemoval(source.SourceId),
            "channel.chat.clear" =>
                new ChatSourceClear(source.SourceId),
            _ =>
                await ParseNotificationAsync(source, envelope.Payload, timestamp, this._badges, ct) is { } message
                    ? new ChatMessageEvent(message)
                    : null
        };

        // Payloads that did not deserialize, or messages without a chatter name, yield null and
        // are not written.
        if (evt is not null)
            await writer.WriteAsync(evt, ct);
    }

    // The first read waits at most 10 seconds for the welcome message.
    private static async Task<EventSubSession> ReceiveWelcomeAsync(WebSocketTextClient ws, CancellationToken ct)
    {
        using CancellationTokenSource welcomeCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        welcomeCts.CancelAfter(TimeSpan.FromSeconds(10));

        string welcomeJson = await ws.ReceiveAsync(welcomeCts.Token)
            ?? throw new ChatConnectionException("WebSocket closed before welcome message.");

        EventSubEnvelope welcome = JsonSerializer.Deserialize(welcomeJson, TwitchJsonContext.Default.EventSubEnvelope)
            ?? throw new ChatConnectionException("Invalid EventSub welcome message.");

        // Anything other than a welcome as the first message fails the connection attempt, and the
        // pump then backs off.
        if (welcome.Metadata.MessageType != EventSubMessageType.SessionWelcome)
            throw new ChatConnectionException($"Expected {EventSubMessageType.SessionWelcome}, got {welcome.Metadata.MessageType}.");

        return JsonSerializer.Deserialize(welcome.Payload, TwitchJsonContext.Default.EventSubSessionPayload)?.Session
            ?? throw new ChatConnectionException("Session payload missing in welcome message.");
    }

    // Each subscription fails independently: a failed moderation subscription never takes down
    // the whole chat connection.
    private async Task SubscribeModerationAsync(string broadcasterId, string sessionId, CancellationToken ct)
    {
        foreach (string type in _moderationSubscriptionTypes)
        {
            try
            {
                await this.SubscribeAsync(type, broadcasterId, sessionId, ct);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                this._logger.LogWarning(ex, "Twitch EventSub subscription {Type} failed; moderated messages stay on the prompter.", type);
            }
        }
    }

    private async Task SubscribeAsync(string type, string broadcasterId, string sessionId, CancellationToken ct)
    {
        // Version "1", with a condition of the broadcaster and the reader user id, and delivery
        // over this websocket session.
        EventSubSubscriptionRequest body = new(
            type,
            "1",
            new EventSubCondition(broadcasterId, await this.GetReaderUserIdAsync(ct)),
            new EventSubTransport("websocket", sessionId));

        HttpRequestMessage req = new(HttpMethod.Post, "https://api.twitch.tv/helix/eventsub/subscriptions");
        try
        {
            await this._authProvider.AuthorizeRequestAsync(req.Headers, ct);
            req.Content = new StringContent(JsonSerializer.Serialize(body, TwitchJsonContext.Default.EventSubSubscriptionRequest), Encoding.UTF8, "application/json");
            // A non-success status throws, with the response body included, out to the caller.
            await (await this._httpClient.SendAsync(req, ct)).EnsureSuccessStatusCodeWithBodyAsync(ct);
        }
        finally
        {
            req.Dispose();
        }
    }

    private async Task<string> GetReaderUserIdAsync(CancellationToken ct)
    {
        string token = this._authProvider.Token?.AccessToken;
        // A cache hit needs a cached id, a current token and an exact match with the token the id
        // was fetched under.
        if (this._readerUserId != null && token != null && token == this._readerAccessToken)
            return this._readerUserId;

        using HttpResponseMessage response = await AuthorizedChatRequestHelper.SendAuthorizedAsync(this._authProvider, this._httpClient, "https://api.twitch.tv/helix/users", ct);
        await response.EnsureSuccessStatusCodeWithBodyAsync(ct);
        string json = await response.Content.ReadAsStringAsync(ct);
        // Takes the first user in the response's data list; an empty list throws.
        string userId = JsonSerializer.Deserialize(json, TwitchJsonContext.Default.TwitchUsersResponse)?.Data.FirstOrDefault()?.Id
            ?? throw new ChatConnectionException("Twitch returned no signed-in user.");

        // Re-reads the token after the request, so the cache is keyed to whatever token the
        // provider holds now.
        this._readerAccessToken = this._authProvider.Token?.AccessToken;
        this._readerUserId = userId;
        return userId;
    }

    private static async Task<PrompterIncomingChatMessage> ParseNotificationAsync(ChatSourceKey source, JsonElement payload, DateTimeOffset timestamp, TwitchChatBadgeResolver badges, CancellationToken ct)
    {
        TwitchChatMessageEvent evt = JsonSerializer.Deserialize(
            payload,
            TwitchJsonContext.Default.ChatMessageNotification)?.Event;

        // Messages without a chatter name are dropped.
        if (evt is null || string.IsNullOrEmpty(evt.ChatterUserName))
            return null;

        string id = evt.MessageId,
               sourceId = source.SourceId,
               broadcasterId = evt.BroadcasterUserId,
               messageType = evt.MessageType.ToString(),
               userId = evt.ChatterUserId,
               displayName = evt.ChatterUserName,
               colorString = string.IsNullOrEmpty(evt.Color) ? string.Empty : evt.Color,
               text = evt.Message.Text;

        // Each fragment is converted in order, giving an array of the same length.
        PrompterChatFragment[] fragments = [.. evt.Message.Fragments.Select(frag => frag.ToPrompterChatFragment())];

        PrompterChatReplyData reply = evt.Reply?.ToPrompterChatReplyData();
        // Resolves badges for each message through the shared resolver before the message is
        // built.
        PrompterChatBadge[] assignments = await badges.ResolveAsync(evt.BroadcasterUserId, evt.Badges, ct);

        return new PrompterTwitchChatMessage(id, sourceId, broadcasterId, messageType, userId, displayName, colorString, text, fragments, reply, assignments);
    }
}
