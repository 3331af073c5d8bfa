using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Represents an action for interacting with a notification.
/// </summary>
public interface INotificationAction
{
    /// <summary>
    /// Executes the action associated with the specified notification.
    /// </summary>
    /// <param name="notification">The notification on which to execute the action.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    Task ExecuteAsync(NotificationModel notification);
}
