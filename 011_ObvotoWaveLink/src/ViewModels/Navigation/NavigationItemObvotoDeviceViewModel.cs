/*
 * Sidebar entry that pairs one device view model, supplied through the constructor, with inherited
 * clickable selection and expansion state.
 */
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.ViewModels.Navigation;

internal class NavigationItemObvotoDeviceViewModel : NavigationItemClickableViewModel, IObvotoDeviceNavigationItem
{
    public NavigationItemObvotoDeviceViewModel(ObvotoDeviceViewModel obvotoDevice)
    {
        ObvotoDevice = obvotoDevice;
    }

    public ObvotoDeviceViewModel ObvotoDevice { get; init; }
}
