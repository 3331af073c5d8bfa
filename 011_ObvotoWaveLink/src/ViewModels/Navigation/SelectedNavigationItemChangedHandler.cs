/*
 * Declares a void callback that receives the view model of the newly selected navigation item.
 */
namespace Obvoto.WaveLink.ViewModels.Navigation;

internal delegate void SelectedNavigationItemChangedHandler(NavigationItemClickableViewModel selectedNavigationItem);
