/*
 * Wraps Windows App SDK app notifications: show one, update its progress by tag and group, and
 * remove it by tag and group.
 */
using Microsoft.Windows.AppNotifications;


namespace Obvoto.BaseClasses.Core.Wrapper;


public interface IAppNotificationWrapper
{
    event EventHandler? ShowTimedOut;
    Task<bool> ShowAsync( AppNotification notification);
    Task UpdateAsync(AppNotificationProgressData data, string tag, string group);
    Task RemoveByTagAndGroupAsync(string tag, string group);
}
