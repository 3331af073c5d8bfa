/*
 * Supplies the device collection with a collection-changed event, plus a direct accessor for the
 * XLR Pro view model.
 */
using System.Collections.Specialized;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.ViewModels.Navigation;

internal interface INavigationDeviceSource
{
    IReadOnlyCollection<INavigationDevice> Devices { get; }
    ObvotoDeviceXLRProViewModel GetXLRProDevice();
    event NotifyCollectionChangedEventHandler? DevicesChanged;
}
