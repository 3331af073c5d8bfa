using System.ComponentModel;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Notifications;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// A device that can surface a firmware update as a notification.
public interface IDeviceUpdateNotificationSource : INotifyPropertyChanged
{
    NotificationCategory UpdateNotificationCategory { get; }
    /// <summary>
    /// Null withdraws the offer; a change must raise PropertyChanged for UpdateNotification, or for
    /// all properties.
    /// </summary>
    DeviceUpdateNotification? UpdateNotification { get; }
    /// <summary>
    /// Bound as the notification's call-to-action.
    /// </summary>
    Task StartUpdateFromNotificationAsync();
}
