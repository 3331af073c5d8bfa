namespace Obvoto.BaseClasses.Core.Networking.WebSocket;

/// <summary>A message together with the client that sent it.</summary>
public sealed class MessageReceivedEventArgs(IWebSocketClientConnection client, WebSocketMessage message) : EventArgs
{
    public IWebSocketClientConnection Client { get; } = client;

    public WebSocketMessage Message { get; } = message;
}
