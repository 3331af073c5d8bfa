/*
 * View model exposing a device's connection state, with property-change notification.
 */
using System.ComponentModel;

namespace Obvoto.BaseClasses.WinUI.ViewModels;

public interface IConnectedDeviceViewModel : INotifyPropertyChanged
{
    bool IsConnected { get; }
}
