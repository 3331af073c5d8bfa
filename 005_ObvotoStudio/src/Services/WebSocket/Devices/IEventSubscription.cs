namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// Provides a lifecycle wrapper around an active <see cref="EventSubscription"/>.
/// </summary>
internal interface IEventSubscription
{
    /// <summary>
    /// Activates the subscription so property value change notifications will be sent.
    /// Idempotent - can be called multiple times safely without creating duplicate subscriptions.
    /// </summary>
    void Subscribe();

    /// <summary>
    /// Deactivates the subscription and stops notifications.
    /// </summary>
    void Unsubscribe();
}
