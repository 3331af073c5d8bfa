/*
 * Describes a JSON-RPC layer over WebSocket connections. Callers register serializer contexts and
 * per-method handlers that turn a request into a response, and push notifications outward.
 */
using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;

public interface IJsonRpcServer : IDisposable
{
    IReadOnlyDictionary<Guid, IWebSocketClientConnection> Connections { get; }
    bool IsListening { get; }
    uint? ListeningPort { get; }

    event EventHandler<IWebSocketClientConnection> ClientConnected;
    event EventHandler<IWebSocketClientConnection> ClientDisconnected;

    ValueTask<bool> StartAsync(WebSocketStartOptions options);
    Task StopAsync();
    
    /// <summary>
    /// Takes source-generated System.Text.Json contexts as a params array, so several can be added
    /// in one call.
    /// </summary>
    void AddJsonSerializerContexts(params JsonSerializerContext[] context);

    void AddRequestHandler(string method, Func<JsonRpcRequest, Task<JsonRpcResponseDto>> requestHandler);
    void AddRequestHandler<TRequestParams>(
        string method,
        Func<JsonRpcRequest<TRequestParams>, Task<JsonRpcResponseDto>> requestHandler);
    
    void RemoveRequestHandler(string method);
    
    /// <summary>
    /// Takes no client id, so no single connection is named.
    /// </summary>
    Task SendNotificationAsync<TNotificationParams>(string method, TNotificationParams notificationParams, CancellationToken token = default);
}
