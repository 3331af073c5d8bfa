using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.Core.Notifications;

internal static class NotificationFeedSettings
{
    /// <summary>
    /// Groups both persisted id lists under one settings category.
    /// </summary>
    private const string _category = "NotificationFeed";

    // Ids of the CMS notifications that were already read (may still be in the feed)
    public static Setting<List<Guid>> ReadCmsNotificationIds { get; } =
        new(_category, nameof(ReadCmsNotificationIds), []);

    // Ids of the CMS notifications that were dismissed
    public static Setting<List<Guid>> DismissedCmsNotificationIds { get; } =
        new(_category, nameof(DismissedCmsNotificationIds), []);
}
