/*
 * Exposes a bindable connection state for a device view model.
 */
using System.ComponentModel;

namespace Obvoto.BaseClasses.WinUI.ViewModels;

public interface IConnectedDeviceViewModel : INotifyPropertyChanged
{
    bool IsConnected { get; }
}
