/*
 * Mixing-table sidebar entry using only inherited clickable selection and expansion state.
 */
namespace Obvoto.WaveLink.ViewModels.Navigation;

internal class NavigationItemMixingTableViewModel : NavigationItemClickableViewModel
{
    public NavigationItemMixingTableViewModel() : base()
    {

    }
}
