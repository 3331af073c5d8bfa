using Obvoto.BaseClasses.WinUI.Ui.Resources;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>The notifications the shared code raises.</summary>
public static class CommonNotifications
{
    /// <summary>Windows stopped showing one of the application's toasts.</summary>
    public static readonly NotificationData ToastNotificationTimeout = new(nameof(ToastNotificationTimeout), IconType.Info, ShouldAutoClose: true);

    /// <summary>An item was hidden from the sidebar; the action takes that back.</summary>
    public static readonly NotificationData SidebarItemHidden = new(nameof(SidebarItemHidden), IconType.Info, Action: new CustomContextAction(), ShouldAutoClose: true, CloseOnExecute: true);

    /// <summary>A device has a firmware update it should get.</summary>
    public static readonly NotificationData ImportantFirmwareUpdate = new(nameof(ImportantFirmwareUpdate), IconType.Warning, AllowMultiplePerName: true);

    /// <summary>A device needs a newer driver.</summary>
    public static readonly NotificationData ImportantDriverUpdate = new(nameof(ImportantDriverUpdate), IconType.Warning, AllowMultiplePerName: true);
}
