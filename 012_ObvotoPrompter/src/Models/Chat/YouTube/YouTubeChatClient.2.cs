/*
 * Streams live chat messages for one YouTube live chat over a server-streaming gRPC call and hands
 * them to the caller as an async sequence. ReadMessagesAsync starts PumpMessagesAsync in the
 * background and relays what the pump writes into an unbounded channel. When the caller stops
 * enumerating, the pump is cancelled. The pump reconnects in a loop and carries the page token and
 * a bounded window of recently seen message IDs across connections, so a new stream resumes from
 * the last reported page and drops repeats inside that window. It backs off separately for rate
 * limiting and for other failures, and ConvertMessage turns each raw item into a prompter message
 * or drops it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Models.Chat.YouTube.Protos;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.Auth;
using Grpc.Core;
using Grpc.Net.Client;
namespace Obvoto.Prompter.Models.Chat.YouTube;
internal sealed class YouTubeChatClient : IChatClient
{
    /// <summary>
    /// Number of most recent message IDs remembered for duplicate filtering; the pump sizes both
    /// its set and its queue to this value.
    /// </summary>
    private const int SeenMessageSetSize = 600;
    private readonly IChatAuthProvider _authProvider;
    public YouTubeChatClient(IChatAuthProvider authProvider)
    {
        _authProvider = authProvider;
    }
    public async System.Collections.Generic.IAsyncEnumerable<PrompterIncomingChatMessage> ReadMessagesAsync(
        ChatSourceKey source,
        [EnumeratorCancellation] System.Threading.CancellationToken ct = default)
    {
        // The channel is unbounded, so the pump never waits on a slow consumer and unread messages
        // build up in memory instead.
        var channel = System.Threading.Channels.Channel.CreateUnbounded<PrompterIncomingChatMessage>();
        // The token is linked, so the pump stops both when the caller's token is cancelled and
        // when the enumeration ends early.
        var pumpCts = System.Threading.CancellationTokenSource.CreateLinkedTokenSource(ct);
        // The pump is not awaited, so its outcome reaches the consumer only through the channel,
        // whose completion ends or faults the loop below. The token source is disposed once the
        // pump task finishes.
        _ = PumpMessagesAsync(channel.Writer, source, pumpCts.Token)
            .ContinueWith(_ => pumpCts.Dispose(), System.Threading.Tasks.TaskScheduler.Default);
        try
        {
            // The loop ends normally when the pump completes the writer. It throws the exception
            // passed to TryComplete, such as a NotFound RpcException or a
            // ChatAuthenticationException.
            await foreach (var message in channel.Reader.ReadAllAsync(ct))
            {
                yield return message;
            }
        }
        finally
        {
            // This runs when the consumer stops iterating, breaks out or faults, so the background
            // stream does not keep running unread.
            pumpCts.Cancel();
        }
    }
    private async System.Threading.Tasks.Task PumpMessagesAsync(System.Threading.Channels.ChannelWriter<PrompterIncomingChatMessage> writer, ChatSourceKey source, System.Threading.CancellationToken ct)
    {
        // The set tells whether an ID was already seen, and the queue keeps insertion order so the
        // oldest ID can be evicted when the window is full.
        var seenIds   = new System.Collections.Generic.HashSet<string>(SeenMessageSetSize);
        var seenQueue = new System.Collections.Generic.Queue<string>(SeenMessageSetSize);
        // Kept across reconnects so each new stream request resumes from the last page token the
        // server reported.
        string? pageToken       = null;
        var     transientBackoff = _initialTransientBackoff;
        var     rateLimitBackoff = _initialRateLimitBackoff;
        var     streamEnded      = false;
        // Only errors that end the pump are stored here; it is handed to TryComplete so the reader
        // sees the exception.
        Exception? failure       = null;
        while (!ct.IsCancellationRequested && !streamEnded)
        {
            // This delay applies when the stream closes without error and the broadcast is not
            // offline; the retrying catch blocks replace it with a backoff.
            var         reconnectDelay = _gracefulReconnectDelay;
            GrpcChannel? grpcChannel    = null;
            try
            {
                // A fresh channel and a fresh token are obtained on every attempt, so each
                // reconnect uses whatever token the auth provider returns at that time.
                grpcChannel = GrpcChannel.ForAddress(_endpoint);
                var client = new V3DataLiveChatMessageService.V3DataLiveChatMessageServiceClient(grpcChannel);
                var token = await _authProvider.GetValidTokenAsync(ct);
                var headers = new Metadata
                {
                    { "authorization", $"Bearer {token.AccessToken}" }
                };
                var request = new LiveChatMessageListRequest
                {
                    LiveChatId = source.LiveChatId,
                    MaxResults = 200
                };
                request.Part.AddRange(["id", "snippet", "authorDetails"]);
                if (pageToken != null)
                {
                    request.PageToken = pageToken;
                }
                using var stream = client.StreamList(request, headers, cancellationToken: ct);
                await foreach (var response in stream.ResponseStream.ReadAllAsync(ct))
                {
                    // Any received response shows the connection works, so both backoffs return to
                    // their start values.
                    transientBackoff = _initialTransientBackoff;
                    rateLimitBackoff = _initialRateLimitBackoff;
                    foreach (var item in response.Items)
                    {
                        // Add returns false for an ID already in the window, so both duplicates
                        // and items without an ID are skipped.
                        if (item.Id == null || !seenIds.Add(item.Id))
                        {
                            continue;
                        }
                        seenQueue.Enqueue(item.Id);
                        // Eviction keeps the window at 600: when the 601st distinct ID is queued,
                        // the oldest is dequeued and removed from the set, and after that it would
                        // be accepted again.
                        if (seenQueue.Count > SeenMessageSetSize)
                        {
                            seenIds.Remove(seenQueue.Dequeue());
                        }
                        // The ID stays recorded even when conversion drops the item, so an
                        // unsupported item is not converted again.
                        if (ConvertMessage(source, item) is { } message)
                        {
                            await writer.WriteAsync(message, ct);
                        }
                    }
                    if (response.HasNextPageToken)
                    {
                        pageToken = response.NextPageToken;
                    }
                    // An offline timestamp ends the outer loop without a reconnect, and the writer
                    // then completes without error.
                    if (response.HasOfflineAt)
                    {
                        streamEnded = true;
                        break;
                    }
                }
            }
            catch (RpcException ex) when (ex.StatusCode is StatusCode.NotFound or StatusCode.PermissionDenied)
            {
                // These status codes stop the loop instead of retrying, and the reader receives
                // the exception.
                failure = ex;
                break;
            }
            catch (RpcException ex) when (ex.StatusCode == StatusCode.ResourceExhausted)
            {
                // Rate limiting waits the current delay and then doubles it up to the cap: 30 s,
                // 60 s, 120 s, 240 s, 480 s, then 600 s on every further hit.
                reconnectDelay = rateLimitBackoff;
                rateLimitBackoff = TimeSpan.FromTicks(System.Math.Min(rateLimitBackoff.Ticks * 2, _maxRateLimitBackoff.Ticks));
            }
            catch (ChatAuthenticationException ex)
            {
                failure = ex;
                break;
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                // Cancellation by the caller ends the pump and completes the channel without an
                // error.
                break;
            }
            catch
            {
                // Any other failure, including a cancellation not caused by ct, is retried after 1
                // s, 2 s, 4 s and so on, capped at 120 s.
                reconnectDelay   = transientBackoff;
                transientBackoff = TimeSpan.FromTicks(System.Math.Min(transientBackoff.Ticks * 2, _maxTransientBackoff.Ticks));
            }
            finally
            {
                if (grpcChannel != null)
                {
                    // This runs after every attempt, including on break, so each connection is
                    // shut down before the next one opens or the pump ends.
                    await grpcChannel.ShutdownAsync();
                    grpcChannel.Dispose();
                }
            }
            if (streamEnded)
            {
                break;
            }
            try
            {
                // Cancellation during the wait ends the loop instead of throwing out of the pump.
                await System.Threading.Tasks.Task.Delay(reconnectDelay, ct);
            }
            catch (OperationCanceledException)
            {
                break;
            }
        }
        // A null failure completes the channel normally, while a stored exception faults the
        // reader's loop.
        writer.TryComplete(failure);
    }
    /// <summary>
    /// Returns null for anything not a text message, paid message or sticker, for missing snippet or
    /// author, and for empty text, so such items are skipped silently.
    /// </summary>
    private static PrompterIncomingChatMessage? ConvertMessage(ChatSourceKey source, LiveChatMessage msg)
    {
        if (msg.Snippet == null || msg.AuthorDetails == null)
        {
            return null;
        }
        var type = msg.Snippet.Type;
        string? messageText;
        switch (type)
        {
            case LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.TextMessageEvent:
                messageText = msg.Snippet.DisplayMessage;
                break;
            case LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.SuperChatEvent:
                var userComment = msg.Snippet.SuperChatDetails?.UserComment;
                // A paid message with an empty comment falls back to the snippet's display
                // message.
                messageText = string.IsNullOrEmpty(userComment) ? msg.Snippet.DisplayMessage : userComment;
                break;
            case LiveChatMessageSnippet.Types.TypeWrapper.Types.Type.SuperStickerEvent:
                messageText = msg.Snippet.DisplayMessage;
                break;
            default:
                return null;
        }
        // Empty text drops the item even when it carries paid or sticker details.
        if (string.IsNullOrEmpty(messageText))
        {
            return null;
        }
        // The paid-message and sticker data are built whenever their details are present,
        // independent of the switch above.
        var superChat = msg.Snippet?.SuperChatDetails != null
            ? new PrompterSuperChatData(
                    System.Convert.ToInt64(msg.Snippet.SuperChatDetails.AmountMicros),
                    msg.Snippet.SuperChatDetails.Currency,
                    msg.Snippet.SuperChatDetails.AmountDisplayString,
                    System.Convert.ToInt32(msg.Snippet.SuperChatDetails.Tier))
            : null;
        var superSticker = msg.Snippet?.SuperStickerDetails != null
            ? new PrompterSuperStickerData(
                    msg.Snippet.SuperStickerDetails.SuperStickerMetadata.StickerId,
                    msg.Snippet.SuperStickerDetails.SuperStickerMetadata.AltText,
                    System.Convert.ToInt64(msg.Snippet.SuperStickerDetails.AmountMicros),
                    msg.Snippet.SuperStickerDetails.Currency,
                    msg.Snippet.SuperStickerDetails.AmountDisplayString,
                    System.Convert.ToInt32(msg.Snippet.SuperStickerDetails.Tier))
            : null;
        // The message type is passed as the enum name, and a missing author name becomes an empty
        // string.
        return new PrompterYouTubeChatMessage(msg.Id, source.SourceId, source.BroadcasterId, type.ToString(), msg.AuthorDetails.DisplayName ?? string.Empty, string.Empty, messageText, superChat, superSticker);
    }
    private static readonly string _endpoint = "https://youtube.googleapis.com:443";
    /// <summary>
    /// Wait before reopening a stream that closed without an error and without an offline signal.
    /// </summary>
    private static readonly TimeSpan _gracefulReconnectDelay = TimeSpan.FromSeconds(5);
    private static readonly TimeSpan _initialTransientBackoff = TimeSpan.FromSeconds(1);
    private static readonly TimeSpan _maxTransientBackoff = TimeSpan.FromMinutes(2);
    private static readonly TimeSpan _initialRateLimitBackoff = TimeSpan.FromSeconds(30);
    private static readonly TimeSpan _maxRateLimitBackoff = TimeSpan.FromMinutes(10);
}
