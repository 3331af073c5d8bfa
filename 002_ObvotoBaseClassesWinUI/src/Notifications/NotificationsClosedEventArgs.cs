namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Event data describing one closed notification; values are fixed at construction and exposed
/// read-only to listeners.
/// </summary>
public sealed class NotificationsClosedEventArgs(
    string name,
    NotificationScope? scope,
    CloseSource closeSource) : EventArgs
{

    /// <summary>
    /// The name of the notification that was closed.
    /// </summary>
    public string Name => name;

    /// <summary>
    /// The scope of the notification that was closed; null when notifications of the name were closed in every scope.
    /// </summary>
    public NotificationScope? Scope => scope;

    /// <summary>
    /// The source of the close action.
    /// </summary>
    public CloseSource CloseSource => closeSource;

}
