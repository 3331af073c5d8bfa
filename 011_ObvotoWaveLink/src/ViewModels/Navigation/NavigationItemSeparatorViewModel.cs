/*
 * Plain divider entry in the navigation list, carrying no state or behaviour.
 */
namespace Obvoto.WaveLink.ViewModels.Navigation
{
    internal class NavigationItemSeparatorViewModel : INavigationItemViewModel
    {
        public NavigationItemSeparatorViewModel()
        {

        }
    }
}
