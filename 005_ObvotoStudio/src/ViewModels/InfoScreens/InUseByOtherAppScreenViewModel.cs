/*
 * View model for the screen shown when the device is in use by another app; it only exposes the
 * controller given at construction through a read-only property.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Studio.ViewModels.InfoScreens;

internal class InUseByOtherAppScreenViewModel : ObservableObject
{
    public InUseByOtherAppScreenViewModel(AudioVideoControllerViewModel audioVideoController)
    {
        AudioVideoController = audioVideoController;
    }

    public AudioVideoControllerViewModel AudioVideoController { get; }
}
