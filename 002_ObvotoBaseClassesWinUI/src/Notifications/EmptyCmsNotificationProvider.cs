// Stand-in for the content service whose notification feed the notification center polls: it can't be reached
// from here and no address for it is configured, so every fetch gives no entries.
using Obvoto.BaseClasses.Core.Notifications;

namespace Obvoto.BaseClasses.WinUI.Notifications;

public sealed class EmptyCmsNotificationProvider : ICmsNotificationProvider
{
    public Task<IReadOnlyList<NotificationFeedItem>> GetNotificationsAsync(CancellationToken cancellationToken) =>
        Task.FromResult<IReadOnlyList<NotificationFeedItem>>([]);
}
