namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>Runs the <see cref="NotificationContext.CustomAction"/> of the notification it belongs to.</summary>
public sealed class CustomContextAction : INotificationAction
{
    public Task ExecuteAsync(NotificationModel notification) =>
        notification.Context.CustomAction?.Invoke() ?? Task.CompletedTask;
}
