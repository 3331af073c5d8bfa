/*
 * Contract for one client WebSocket connection identified by a Guid: it sends raw bytes of a given
 * message type, or a string, each returning a bool, raises MessageReceived and Disconnected, and
 * can be closed or disposed.
 */
using System;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Networking.WebSocket;

public interface IWebSocketClientConnection : IDisposable
{
    Guid Guid { get; }

    event EventHandler<WebSocketMessage>? MessageReceived;
    event EventHandler? Disconnected;

    Task<bool> SendMessageAsync(ReadOnlyMemory<byte> data, WebSocketMessageType msgType, CancellationToken token = default);
    Task<bool> SendMessageAsync(string data, CancellationToken token = default);
    Task CloseAsync();
}
