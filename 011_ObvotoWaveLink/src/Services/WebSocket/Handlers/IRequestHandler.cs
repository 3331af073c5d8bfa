using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using System;
using System.Threading.Tasks;

namespace Obvoto.WaveLink.Services.WebSocket.Handlers;

/// <summary>
/// Handles a group of JSON-RPC requests on the WebSocket server.
/// </summary>
internal interface IRequestHandler
{
    /// <summary>
    /// Handlers are registered on the server first, then the notification callback is set, then
    /// StartAsync runs.
    /// </summary>
    void RegisterHandlers(IJsonRpcServer server);
    /// <summary>
    /// The callback takes a notification name and its payload.
    /// </summary>
    void SetNotificationCallback(Action<string, object> sendNotification);
    Task StartAsync();
    Task StopAsync();
}
