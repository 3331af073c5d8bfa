namespace Obvoto.BaseClasses.WinUI.Notifications;

/// Content for a device update notification: its title, body and call-to-action label.
public sealed record DeviceUpdateNotification(string Title, string Body, string ButtonText);
