/*
 * Declares a clickable navigation item that adds nothing to its base.
 */
namespace Obvoto.WaveLink.ViewModels.Navigation;

internal class NavigationItemAudioFlowViewModel : NavigationItemClickableViewModel
{
}
