namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Describes the source that triggered the creation of a notification.
/// </summary>
public interface INotificationSource
{
    /// <summary>
    /// A human-readable classification of the notification's origin (e.g., "License", "Watchdog", "Firmware").
    /// </summary>
    string Kind { get; }

    /// <summary>
    /// A unique identifier for the notification within its source
    /// (e.g., a serial number or a hash of a log message).
    /// </summary>
    string Id { get; }
}
