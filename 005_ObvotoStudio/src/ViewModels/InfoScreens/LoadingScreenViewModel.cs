/*
 * Stateless view model for the loading info screen; its constructor does nothing.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Studio.ViewModels.InfoScreens;

internal class LoadingScreenViewModel : ObservableObject
{
    public LoadingScreenViewModel()
    {

    }
}
