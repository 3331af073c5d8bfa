/*
 * Declares a void callback that receives the view model of the clicked navigation item.
 */
namespace Obvoto.WaveLink.ViewModels.Navigation;

internal delegate void NavigationItemClickedHandler(NavigationItemClickableViewModel navigationItemViewModel);
