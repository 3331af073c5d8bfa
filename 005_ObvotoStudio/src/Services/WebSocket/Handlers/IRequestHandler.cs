using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;

namespace Obvoto.Studio.Services.WebSocket.Handlers;

/// <summary>
/// Handler interface for requests being sent from the StreamDeck plug-in.
/// </summary>
interface IRequestHandler
{
    /// <summary>
    /// Registers all handler methods with the given server.
    /// </summary>
    void RegisterHandlers(IJsonRpcServer server);

    /// <summary>
    /// Sets the callback function that will be called to send notifications to clients.
    /// </summary>
    void SetNotificationCallback(Action<string,object> sendNotification);

    /// <summary>
    /// Triggers any handler startup operations.
    /// </summary>
    Task StartAsync();

    /// <summary>
    /// Triggers any handler shutdown operations.
    /// </summary>
    Task StopAsync();
}
