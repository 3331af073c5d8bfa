/*
 * Describes a WebSocket server that keys clients by Guid and raises events on connect, disconnect
 * and incoming messages. It sends binary or text data to one client or to all of them. StartAsync
 * takes options and reports success as a bool.
 */
using System.Net.WebSockets;

namespace Obvoto.BaseClasses.Core.Networking.WebSocket;

public interface IWebSocketServer : IDisposable
{
    IReadOnlyDictionary<Guid, IWebSocketClientConnection> Connections { get; }
    bool IsListening { get; }
    /// <summary>
    /// Nullable, so callers must handle a missing port.
    /// </summary>
    uint? ListeningPort { get; }

    event EventHandler<IWebSocketClientConnection> ClientConnected;
    event EventHandler<IWebSocketClientConnection> ClientDisconnected;
    event EventHandler<MessageReceivedEventArgs> MessageReceived;

    ValueTask<bool> StartAsync(WebSocketStartOptions options);
    Task StopAsync();

    Task<bool> SendMessageAsync(
        Guid clientId,
        ReadOnlyMemory<byte> data,
        WebSocketMessageType msgType,
        CancellationToken token = default);

    Task<bool> SendMessageAsync(Guid clientId, string data, CancellationToken token = default);
    /// <summary>
    /// Broadcasting returns no per-client result, unlike SendMessageAsync, which returns a bool.
    /// </summary>
    Task BroadcastMessageAsync(ReadOnlyMemory<byte> data, WebSocketMessageType msgType, CancellationToken token = default);
    Task BroadcastMessageAsync(string data, CancellationToken token = default);
}
