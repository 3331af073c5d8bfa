using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.ViewModels.Navigation;

/// <summary>
/// This item is found by reference to the BrickedObvotoDevice it wraps, so one view model must map
/// to at most one nav item.
/// </summary>
internal class NavigationItemBrickedObvotoDeviceViewModel : NavigationItemClickableViewModel
{
    public NavigationItemBrickedObvotoDeviceViewModel(BrickedObvotoDeviceViewModel brickedObvotoDevice)
    {
        BrickedObvotoDevice = brickedObvotoDevice;
    }

    public BrickedObvotoDeviceViewModel BrickedObvotoDevice { get; init; }
}
