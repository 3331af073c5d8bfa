using Microsoft.Extensions.Logging;
using Microsoft.Windows.AppNotifications;
using Obvoto.BaseClasses.Core.Wrapper;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Shows, updates and removes the application's toasts through the <see cref="AppNotificationManager"/>. Showing
/// a toast that Windows doesn't take within <see cref="ShowTimeout"/> gives up and raises <see cref="ShowTimedOut"/>.
/// </summary>
public sealed class AppNotificationWrapper(ILogger<AppNotificationWrapper> log) : IAppNotificationWrapper
{
    public static readonly TimeSpan ShowTimeout = TimeSpan.FromSeconds(5);

    public event EventHandler? ShowTimedOut;

    /// <returns>Whether the toast was shown: false when toasts are turned off, or showing failed or timed out.</returns>
    public async Task<bool> ShowAsync(AppNotification notification)
    {
        var manager = AppNotificationManager.Default;
        if (manager.Setting != AppNotificationSetting.Enabled)
        {
            log.LogInformation("Toast not shown: notifications are {Setting}", manager.Setting);
            return false;
        }
        try
        {
            await Task.Run(() => manager.Show(notification)).WaitAsync(ShowTimeout);
            return notification.Id != 0;
        }
        catch (TimeoutException)
        {
            log.LogWarning("Showing a toast timed out");
            ShowTimedOut?.Invoke(this, EventArgs.Empty);
            return false;
        }
        catch (Exception ex)
        {
            log.LogError(ex, "Showing a toast failed");
            return false;
        }
    }

    public async Task UpdateAsync(AppNotificationProgressData data, string tag, string group) =>
        await AppNotificationManager.Default.UpdateAsync(data, tag, group);

    public async Task RemoveByTagAndGroupAsync(string tag, string group) =>
        await AppNotificationManager.Default.RemoveByTagAndGroupAsync(tag, group);
}
