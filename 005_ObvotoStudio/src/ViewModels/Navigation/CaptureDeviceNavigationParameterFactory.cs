/*
 * Builds the navigation parameter for a capture device page. It pairs a page view model, created
 * by the main view model for the given video device, with the settings command the caller passes
 * in.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.Studio.ViewModels.VideoDevice;
using Obvoto.Studio.Views.Navigation;

namespace Obvoto.Studio.ViewModels.Navigation;

internal sealed class CaptureDeviceNavigationParameterFactory(MainViewModel mainViewModel)
    : ICaptureDeviceNavigationParameterFactory
{
    public CaptureDeviceNavigationParameter Create(VideoDeviceViewModel videoDevice, IAsyncRelayCommand<string> openSettingsCommand)
    {
        return new CaptureDeviceNavigationParameter
        {
            ViewModel = mainViewModel.CreateCaptureDevicePageViewModel(videoDevice),
            OpenSettingsCommand = openSettingsCommand
        };
    }
}
