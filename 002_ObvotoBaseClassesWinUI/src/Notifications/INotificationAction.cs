using System.Threading.Tasks;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Executes a reusable notification-row action under a stable application-owned identity.
/// </summary>
public interface INotificationAction
{
    /// <summary>Executes the action for a notification.</summary>
    Task ExecuteAsync(NotificationModel notification);
}
