using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Notifications;

/// <summary>
/// Provides notifications from a CMS.
/// </summary>
public interface ICmsNotificationProvider
{
    /// <summary>
    /// Returns one fetch of the CMS feed as a read-only list that the feed service merges.
    /// </summary>
    Task<IReadOnlyList<NotificationFeedItem>> GetNotificationsAsync(CancellationToken cancellationToken);
}
