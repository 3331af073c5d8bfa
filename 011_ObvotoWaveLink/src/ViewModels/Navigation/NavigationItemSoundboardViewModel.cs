/*
 * Soundboard sidebar entry using only inherited clickable selection and expansion state.
 */
namespace Obvoto.WaveLink.ViewModels.Navigation
{
    internal class NavigationItemSoundboardViewModel : NavigationItemClickableViewModel
    {
        public NavigationItemSoundboardViewModel() : base()
        {

        }
    }
}
