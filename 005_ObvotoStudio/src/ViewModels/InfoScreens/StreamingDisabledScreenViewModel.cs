using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// Shown while the preview of the device is turned off; the button turns it back on.
/// </summary>
internal partial class StreamingDisabledScreenViewModel : ObservableObject
{
    public StreamingDisabledScreenViewModel(AudioVideoControllerViewModel audioVideoController)
    {
        AudioVideoController = audioVideoController;
    }

    public AudioVideoControllerViewModel AudioVideoController { get; }

    [RelayCommand]
    private Task EnablePreviewingAsync() => AudioVideoController.SetIsPreviewRequestedAsync(true);
}
