namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Identifies why a notification closed. <see cref="User"/> covers every interaction source
/// (NotifyIcon menu, Toast Action button, in-app dropdown); <see cref="Programmatic"/> and
/// <see cref="ProgrammaticInvalidation"/> identify internal closure causes that should not count as
/// user activity.
/// </summary>
public enum CloseSource
{
    /// <summary>The user closed the notification from any visible surface.</summary>
    User,

    /// <summary>The notification was closed by explicit application policy.</summary>
    Programmatic,

    /// <summary>The notification became obsolete because its underlying state changed.</summary>
    ProgrammaticInvalidation,
}
