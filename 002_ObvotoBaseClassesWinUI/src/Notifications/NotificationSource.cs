namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>A source of a notification, such as a device.</summary>
public sealed record NotificationSource(string Kind, string Id) : INotificationSource
{
    public const string DeviceKind = "Device";

    /// <summary>The device with the given id.</summary>
    public static NotificationSource Device(string deviceId) => new(DeviceKind, deviceId);
}
