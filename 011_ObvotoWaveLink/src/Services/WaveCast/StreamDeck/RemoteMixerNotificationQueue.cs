using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.WaveCast.StreamDeck;

/// <summary>
/// Serializes Stream Deck remote mixer notifications onto the WebSocket connection so
/// they go out in the order they were queued.
/// <para>
/// Building a notification may be async, so later notifications could otherwise race ahead
/// of one that is still being built. Queueing the notification work keeps their order
/// reliable for clients.
/// </para>
/// <para>
/// Call <see cref="Reset" /> when remote computer tracking resets so queued work from the
/// previous computer is dropped before it can reach a client.
/// </para>
/// </summary>
internal sealed class RemoteMixerNotificationQueue {
    /// <summary>
    /// Logs when queued notification work fails.
    /// </summary>
    private readonly ILogger<RemoteMixerNotificationQueue> _logger;

    /// <summary>
    /// Sends a notification through the current WebSocket connection owner.
    /// </summary>
    private Action<string, object>? _send;

    /// <summary>
    /// The current serialized notification chain; each enqueued item waits for the one before it.
    /// </summary>
    private Task _tail;

    /// <summary>
    /// Incremented by <see cref="Reset" /> so already queued work can detect it was superseded.
    /// </summary>
    private int _generation;

    /// <summary>
    /// Initializes a queue that will use <paramref name="log" /> for send failures.
    /// </summary>
    /// <param name="log">Logs failures from queued remote mixer notifications.</param>
    public RemoteMixerNotificationQueue(ILogger<RemoteMixerNotificationQueue> log) {
        _logger = log;
        _tail = Task.CompletedTask;
    }

    /// <summary>
    /// Sets the callback used to send queued notifications to the Stream Deck client.
    /// </summary>
    /// <param name="send">Sends a service-to-client method plus payload over the current WebSocket connection.</param>
    public void SetSender(Action<string, object>? send) {
        _send = send;
    }

    /// <summary>
    /// Queues one notification in arrival order.
    /// </summary>
    /// <param name="method">The Stream Deck service-to-client method.</param>
    /// <param name="payload">The enveloped payload to send.</param>
    public void Enqueue(string method, object payload) {
        // A ready-made notification still goes through the chain, so it cannot overtake async work
        // queued before it.
        Enqueue(() => Task.FromResult((method, payload)));
    }

    /// <summary>
    /// Queues work that builds a notification after earlier remote mixer notifications finish.
    /// </summary>
    /// <param name="build">Builds the method name and enveloped payload to send.</param>
    public void Enqueue(Func<Task<(string Method, object Payload)>> build) {
        // Each call chains onto the current tail and records the generation at enqueue time. Work
        // accepted before a Reset therefore carries an older number and is skipped.
        _tail = SendAfterAsync(_tail, _generation, build);
    }

    /// <summary>
    /// Drops all queued notification work for the current generation.
    /// </summary>
    public void Reset() {
        // Bumping the generation first makes every pending item stale. Resetting the tail then
        // lets new work start at once instead of waiting behind the dropped chain.
        Interlocked.Increment(ref _generation);
        _tail = Task.CompletedTask;
    }

    /// <summary>
    /// Waits for the prior notification work, then builds and sends the current one.
    /// </summary>
    /// <param name="previous">The task for notification work queued before this call.</param>
    /// <param name="generation">Reset generation this notification queue item was accepted under.</param>
    /// <param name="build">Builds the method name and enveloped payload to send.</param>
    /// <returns>A task that logs send failures instead of surfacing them.</returns>
    private async Task SendAfterAsync(
        Task previous, int generation, Func<Task<(string Method, object Payload)>> build) {
        // The previous task never faults, because failures are caught below. Awaiting it only
        // orders this item after its predecessor.
        await previous.ConfigureAwait(false);

        try {
            // This check skips building when a Reset happened while the item was waiting its turn.
            if (generation != Volatile.Read(in _generation)) {
                return;
            }

            (string method, object payload) = await build().ConfigureAwait(false);
            // Checked again because build is async and a Reset can land while it runs. Without
            // this, a payload for the old computer could still be sent.
            if (generation != Volatile.Read(in _generation)) {
                return;
            }

            // With no sender set, the notification is silently dropped rather than kept for later.
            _send?.Invoke(method, payload);
        } catch (Exception exception) {
            // Failures are logged and swallowed, so one bad item doesn't fault the tail and block
            // every later notification.
            _logger.LogWarning(exception, "Failed to send a Remote Mixer notification");
        }
    }
}
