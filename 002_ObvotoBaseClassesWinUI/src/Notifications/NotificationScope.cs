namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Where a notification applies: to the whole machine (no sources) or to its sources, such as one device.
/// Two scopes are equal when they hold the same sources, in any order.
/// </summary>
public sealed class NotificationScope(IReadOnlyCollection<INotificationSource> sources) : IEquatable<NotificationScope>
{
    /// <summary>The scope of notifications that concern no particular source.</summary>
    public static NotificationScope MachineWide { get; } = new([]);

    public IReadOnlyCollection<INotificationSource> Sources { get; } = sources;

    /// <summary>The scope of the device with the given id.</summary>
    public static NotificationScope ForDevice(string deviceId) => new([NotificationSource.Device(deviceId)]);

    public bool Equals(NotificationScope? other) => other is not null && Sources.AreEquivalent(other.Sources);

    public override bool Equals(object? obj) => Equals(obj as NotificationScope);

    public override int GetHashCode() => Sources.Count;
}
