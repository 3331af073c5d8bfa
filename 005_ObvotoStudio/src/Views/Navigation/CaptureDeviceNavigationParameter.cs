/*
 * Carries the view model and the open-settings command that a capture device page receives when
 * navigated to.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.Studio.ViewModels.Navigation;

namespace Obvoto.Studio.Views.Navigation;

internal sealed class CaptureDeviceNavigationParameter
{
    public required CaptureDevicePageViewModel ViewModel { get; init; }

    public required IAsyncRelayCommand<string> OpenSettingsCommand { get; init; }
}
