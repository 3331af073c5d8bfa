using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using System;
using System.Threading.Tasks;

namespace Obvoto.Studio.Services.WebSocket.Handlers;

/// <summary>
/// Defines an abstraction for a request Handler service which is used by the <see cref="IJsonRpcServer"/> middleware in order to handle incoming requests.
/// </summary>
internal interface IRequestHandler
{
    /// <summary>
    /// Relays all method calls to a specific Service.
    /// </summary>
    void RegisterHandlers(IJsonRpcServer server);

    /// <summary>
    /// Sets the notification callback for sending notifications to clients.
    /// </summary>
    /// <param name="sendNotification">Callback to send notifications with method name and params.</param>
    void SetNotificationCallback(Action<string, object?> sendNotification);

    /// <summary>
    /// Starts the service and all sub-services asynchronously.
    /// </summary>
    Task StartAsync();

    /// <summary>
    /// Stops the service and all sub-services asynchronously.
    /// </summary>
    Task StopAsync();
}
