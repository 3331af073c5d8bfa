using Obvoto.BaseClasses.WinUI.Ui.Resources;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// A kind of notification: its name (which keys its texts, "Notification_{Name}_Title", "_Desc" and "_Button"),
/// its icon and how it behaves.
/// </summary>
/// <param name="Name">The notification's name.</param>
/// <param name="Icon">The icon, which is also the notification's severity.</param>
/// <param name="IsClosable">Whether the user can close the notification.</param>
/// <param name="AllowMultiplePerName">Whether notifications of this name stand side by side in a scope; otherwise a new one replaces the older.</param>
/// <param name="Action">What the notification's button does; without one it has no button.</param>
/// <param name="ShouldAutoClose">Whether the notification closes by itself after a while.</param>
/// <param name="CloseOnExecute">Whether running the action closes the notification.</param>
/// <param name="AllowDisable">Whether the user can turn notifications of this name off for good.</param>
public sealed record NotificationData(
    string Name,
    IconType Icon,
    bool IsClosable = true,
    bool AllowMultiplePerName = false,
    INotificationAction? Action = null,
    bool ShouldAutoClose = false,
    bool CloseOnExecute = false,
    bool AllowDisable = false);
