/*
 * Bundles the capture device view model and the settings command handed to the capture device
 * page.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.Studio.ViewModels.Navigation;

namespace Obvoto.Studio.Views.Navigation;

internal sealed class CaptureDeviceNavigationParameter
{
    public required CaptureDevicePageViewModel ViewModel { get; init; }

    public required IAsyncRelayCommand<string> OpenSettingsCommand { get; init; }
}
