using Obvoto.BaseClasses.Core.Installers;
using Obvoto.BaseClasses.Core.Notifications;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Owns background detection of <strong>firmware</strong> updates from the device's
/// <see cref="IDeviceUpdateManager"/>: the double-check one-shot scan and the background updater's
/// two-phase (download → install once idle) flow. Folded into
/// <see cref="NotificationCenterModel"/>'s <c>NotificationSources</c> and run from its
/// <c>StartAsync</c>; the dropdown row is rendered by Update's own notification content view.
/// </summary>
public interface IDeviceUpdateNotificationSource : INotifyPropertyChanged
{
    /// <summary>Machine-wide in-flight slot; the manager's promotion policy reads it.</summary>
    NotificationCategory UpdateNotificationCategory { get; }

    /// <summary>Mirror of the manager's pending result for the dropdown; <see langword="null"/> when none.</summary>
    DeviceUpdateNotification? UpdateNotification { get; }

    /// <summary>Starts (or restarts, after a user close) the background update flow.</summary>
    Task StartUpdateFromNotificationAsync();
}
