/*
 * A navigation item that also exposes the device view model it represents.
 */
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.ViewModels.Navigation;

internal interface IObvotoDeviceNavigationItem : INavigationItemViewModel
{
    ObvotoDeviceViewModel ObvotoDevice { get; }
}
