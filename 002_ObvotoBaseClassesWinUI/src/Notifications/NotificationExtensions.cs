using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Extensions that compare sources only by kind and id, ignoring case, so labels or metadata never
/// separate two sources. GetDeviceId returns null when there is no device source and the first one
/// when there are several. AreEquivalent checks equal counts and that each source has a match in
/// the other set, so order never matters.
/// </summary>
public static class NotificationExtensions
{
    /// <summary>
    /// Gets the first device source id in a notification, if any.
    /// </summary>
    public static string? GetDeviceId(this NotificationModel notification)
    {
        // Expose the normal device-specific lookup many consumers need when
        // they want to run notification work only for one device at a time.
        return notification.Sources.FirstOrDefault(source =>
            string.Equals(source.Kind, NotificationSource.DeviceKind, StringComparison.OrdinalIgnoreCase))?.Id;
    }

    /// <summary>
    /// Gets the first device source id in a notification context scope, if any.
    /// </summary>
    public static string? GetDeviceId(this NotificationContext context)
    {
        // Contexts expose the same device helper as notifications, looking
        // at the sources of their scope.
        return context.Scope.Sources.FirstOrDefault(source =>
            string.Equals(source.Kind, NotificationSource.DeviceKind, StringComparison.OrdinalIgnoreCase))?.Id;
    }

    /// <summary>
    /// Determines whether two notification sources refer to the same evidence.
    /// </summary>
    public static bool Matches(this INotificationSource source, INotificationSource other)
    {
        // Source matching is intentionally case insensitive by kind and
        // id only. Extra label/metadata should not make a watch entry distinct.
        return string.Equals(source.Kind, other.Kind, StringComparison.OrdinalIgnoreCase)
            && string.Equals(source.Id, other.Id, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Determines whether two source collections contain the same source identities.
    /// </summary>
    public static bool AreEquivalent(
        this IReadOnlyCollection<INotificationSource> sources,
        IReadOnlyCollection<INotificationSource> otherSources)
    {
        // Order is ignored so "Device:001 + Voip:y" and "Voip:y + Device:001" are equal.
        return sources.Count == otherSources.Count
            && sources.All(source => otherSources.Any(source.Matches));
    }

    /// <summary>
    /// Determines whether a notification should be projected into
    /// a device's notification center.
    /// </summary>
    public static bool IsVisibleForDevice(
        this IReadOnlyCollection<INotificationSource> sources,
        string deviceId)
    {
        // Scopes without a device source remain visible for every device.
        // Device-linked notifications are only projected to that device.
        var hasDeviceSource = sources.Any(source =>
            string.Equals(source.Kind, NotificationSource.DeviceKind, StringComparison.OrdinalIgnoreCase));

        // A notification with no sources, or with only non-device sources, is visible on every
        // device. Once any device source exists, the device id must match one of them by kind and
        // id, ignoring case, so a notification carrying several device sources shows on each of
        // those devices.
        return !hasDeviceSource || sources.Any(source => source.Matches(NotificationSource.Device(deviceId)));
    }
}
