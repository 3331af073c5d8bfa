/*
 * Wraps one accepted WebSocket. ReceiveLoopAsync reads frames into a growing buffer and raises
 * MessageReceived once per complete message. Sends pass through a one-slot semaphore, so only one
 * SendAsync runs on the socket at a time, and they report failure as false instead of throwing.
 * CloseAsync and Dispose both cancel a shared token source that ends a pending receive. An
 * Interlocked flag lets the loop's finally and Dispose race without raising Disconnected twice.
 */
using System.Buffers;
using System.Net.WebSockets;
using System.Text;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Networking.WebSocket;

/// <summary>
/// One accepted client socket: a receive loop raises <see cref="MessageReceived"/> per complete
/// message, and sends are serialized, as a WebSocket takes one send at a time.
/// </summary>
internal sealed class WebSocketClientConnection : IWebSocketClientConnection
{
    private readonly System.Net.WebSockets.WebSocket _socket;
    private readonly ILogger _log;
    private readonly SemaphoreSlim _sendLock = new(1, 1);
    /// <summary>
    /// Cancelled by CloseAsync and Dispose; its token goes to every receive, so a blocked
    /// ReceiveAsync returns.
    /// </summary>
    private readonly CancellationTokenSource _closing = new();
    /// <summary>
    /// 0 until Disconnected has been raised, then 1; it changes only through Interlocked.Exchange.
    /// </summary>
    private int _disconnected;

    public WebSocketClientConnection(System.Net.WebSockets.WebSocket socket, ILogger log)
    {
        _socket = socket;
        _log = log;
    }

    public Guid Guid { get; } = Guid.NewGuid();

    public event EventHandler<WebSocketMessage>? MessageReceived;

    public event EventHandler? Disconnected;

    /// <summary>Receives until the client closes or the connection fails, then raises <see cref="Disconnected"/> once.</summary>
    public async Task ReceiveLoopAsync()
    {
        // The buffer grows while the fragments of one message arrive and is reset after each
        // complete message, so its memory is reused.
        var buffer = new ArrayBufferWriter<byte>();
        try
        {
            while (_socket.State == WebSocketState.Open)
            {
                // GetMemory(4096) gives at least 4096 free bytes after the data already written,
                // so fragments append; a 10,000-byte message read in three passes ends up
                // contiguous before it is raised.
                var result = await _socket.ReceiveAsync(buffer.GetMemory(4096), _closing.Token);
                // On the client's close frame this side answers with its own close, which also
                // cancels _closing, and leaves the loop.
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    await CloseAsync();
                    break;
                }

                buffer.Advance(result.Count);
                if (!result.EndOfMessage)
                {
                    continue;
                }

                // ToArray copies the bytes, so the message stays valid after ResetWrittenCount
                // lets the next message overwrite the buffer.
                var message = new WebSocketMessage(buffer.WrittenMemory.ToArray(), result.MessageType);
                buffer.ResetWrittenCount();
                try
                {
                    // A subscriber's exception is logged and the loop keeps receiving.
                    MessageReceived?.Invoke(this, message);
                }
                catch (Exception e)
                {
                    _log.LogError(e, "Handling a message of WebSocket client {Client} failed", Guid);
                }
            }
        }
        catch (Exception e) when (e is WebSocketException or OperationCanceledException or ObjectDisposedException)
        {
            _log.LogDebug(e, "WebSocket client {Client} stopped receiving", Guid);
        }
        finally
        {
            RaiseDisconnected();
        }
    }

    public async Task<bool> SendMessageAsync(ReadOnlyMemory<byte> data, WebSocketMessageType msgType, CancellationToken token = default)
    {
        try
        {
            // The wait is inside the outer try, so a token cancelled while queued gives false; the
            // inner finally releases only after the wait succeeded.
            await _sendLock.WaitAsync(token);
            try
            {
                // Checked once the lock is held, so a send queued behind others sees the state as
                // it is at its turn.
                if (_socket.State != WebSocketState.Open)
                {
                    return false;
                }

                await _socket.SendAsync(data, msgType, endOfMessage: true, token);
                return true;
            }
            finally
            {
                _sendLock.Release();
            }
        }
        catch (Exception e) when (e is WebSocketException or OperationCanceledException or ObjectDisposedException or IOException)
        {
            _log.LogDebug(e, "Sending to WebSocket client {Client} failed", Guid);
            return false;
        }
    }

    public Task<bool> SendMessageAsync(string data, CancellationToken token = default)
        => SendMessageAsync(Encoding.UTF8.GetBytes(data), WebSocketMessageType.Text, token);

    public async Task CloseAsync()
    {
        try
        {
            // Only these states can still send a close frame; CloseOutputAsync sends it without
            // waiting for the peer's reply, bounded by two seconds.
            if (_socket.State is WebSocketState.Open or WebSocketState.CloseReceived)
            {
                using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(2));
                await _socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, timeout.Token);
            }
        }
        catch (Exception e) when (e is WebSocketException or OperationCanceledException or ObjectDisposedException)
        {
            _log.LogDebug(e, "Closing WebSocket client {Client} failed", Guid);
        }
        finally
        {
            // Cancelling in finally ends a pending receive even when the close frame could not be
            // sent.
            _closing.Cancel();
        }
    }

    public void Dispose()
    {
        // Cancelling before disposing lets a blocked receive end; Disconnected is raised here too,
        // because the loop's finally may run later or not at all.
        _closing.Cancel();
        _socket.Dispose();
        RaiseDisconnected();
    }

    private void RaiseDisconnected()
    {
        // Only the first caller sees 0, so Disconnected fires once, whichever path gets there
        // first.
        if (Interlocked.Exchange(ref _disconnected, 1) == 0)
        {
            Disconnected?.Invoke(this, EventArgs.Empty);
        }
    }
}
