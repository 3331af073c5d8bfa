/*
 * Sidebar entry relying entirely on inherited clickable selection and expansion state.
 */
namespace Obvoto.WaveLink.ViewModels.Navigation
{
    internal class NavigationItemObsViewModel : NavigationItemClickableViewModel
    {
        public NavigationItemObsViewModel() : base()
        {

        }
    }
}
