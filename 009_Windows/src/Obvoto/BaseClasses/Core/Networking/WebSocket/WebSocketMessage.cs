using System.Net.WebSockets;
using System.Text;

namespace Obvoto.BaseClasses.Core.Networking.WebSocket;

/// <summary>One complete message a client sent.</summary>
public sealed record WebSocketMessage(ReadOnlyMemory<byte> Data, WebSocketMessageType MessageType)
{
    /// <summary>The data as UTF-8 text.</summary>
    public string Text => Encoding.UTF8.GetString(Data.Span);
}
