/*
 * WaveCast connected-remote row, adding nothing to the inherited clickable selection and expansion
 * state.
 */
namespace Obvoto.WaveLink.ViewModels.Navigation;

internal class NavigationItemWaveCastConnectedViewModel : NavigationItemClickableViewModel
{
    public NavigationItemWaveCastConnectedViewModel() : base()
    {
    }
}
