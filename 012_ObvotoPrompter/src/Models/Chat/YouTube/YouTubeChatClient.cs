/*
 * Turns one chat source into an async sequence of chat events: a background pump writes items into
 * an unbounded channel, and the reader here applies each item to the caller's resume state before
 * anything is yielded. Deliveries are marked delivered and then yielded, page-ends move the resume
 * token, and skipped ids are only marked. Ending the enumeration cancels the pump through a linked
 * token.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Channels;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Models.Chat.YouTube.Protos;
using Obvoto.Prompter.Rendering;
using Grpc.Core;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Chat.YouTube;

internal sealed partial class YouTubeChatClient : IChatClient
{
    private IYouTubeLiveChatApi _api;
    private ILocalizationManager _localization;
    private ILogger<YouTubeChatClient> _logger;

    /// <summary>
    /// Cap on the messages held back while a resumed gap waits for its page token; past it, the
    /// oldest is pushed out and reported as skipped.
    /// </summary>
    internal const int MaxReplayedMessages = 200;
    // Delay before reconnecting after the server closed the stream normally.
    private static readonly TimeSpan _gracefulReconnectDelay = TimeSpan.FromSeconds(5);
    // Transient failures are retried with a capped exponential backoff; any response resets it.
    private static readonly TimeSpan _initialTransientBackoff = TimeSpan.FromSeconds(1);
    private static readonly TimeSpan _maxTransientBackoff = TimeSpan.FromMinutes(2);
    // Rate limiting backs off far longer.
    private static readonly TimeSpan _initialRateLimitBackoff = TimeSpan.FromSeconds(30);
    private static readonly TimeSpan _maxRateLimitBackoff = TimeSpan.FromMinutes(10);

    /// <summary>
    /// Supplies the reconnect delays and stream timestamps; it falls back to the system clock when
    /// none is passed in.
    /// </summary>
    private readonly TimeProvider _timeProvider;

    public YouTubeChatClient(
        IYouTubeLiveChatApi api, ILocalizationManager localization, ILogger<YouTubeChatClient> logger, TimeProvider? timeProvider = null)
    {
        _api = api;
        _localization = localization;
        _logger = logger;
        _timeProvider = timeProvider ?? TimeProvider.System;
    }

    public async IAsyncEnumerable<ChatEvent> ReadEventsAsync(
        ChatSourceKey source, ChatResumeState? resume, [EnumeratorCancellation] CancellationToken ct = default)
    {
        // A fresh state has no page token, so the pump starts a new stream and keeps no replay
        // buffer.
        if (resume is null)
        {
            resume = new ChatResumeState();
        }

        var channel = Channel.CreateUnbounded<PumpItem>();
        using var pumpCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        // Not awaited: the pump completes the writer when it stops, and that ends the read loop
        // below.
        _ = PumpMessagesAsync(channel.Writer, source, resume, pumpCts.Token);

        try
        {
            await using var items = channel.Reader.ReadAllAsync(ct).GetAsyncEnumerator();
            while (await items.MoveNextAsync())
            {
                switch (items.Current)
                {
                    case Delivery delivery:
                        resume.MarkDelivered(delivery.MessageId);
                        yield return delivery.Event;
                        break;
                    case PageEnd pageEnd:
                        // The messages before this page-end are delivered, so a reconnect can resume from here.
                        resume.PageToken = pageEnd.NextPageToken;
                        break;
                    case Skipped skipped:
                        resume.MarkDelivered(skipped.MessageId);
                        break;
                }
            }
        }
        finally
        {
            // Also stops the pump when the consumer breaks out early, which cancelling ct alone
            // would not cover.
            pumpCts.Cancel();
        }
    }
}
