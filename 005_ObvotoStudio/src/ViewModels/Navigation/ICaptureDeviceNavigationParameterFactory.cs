using CommunityToolkit.Mvvm.Input;
using Obvoto.Studio.ViewModels.VideoDevice;
using Obvoto.Studio.Views.Navigation;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Creates navigation parameters for pages that navigate with the aggregate capture device contract.
/// </summary>
internal interface ICaptureDeviceNavigationParameterFactory
{
    /// <summary>
    /// Builds the parameter from one device and the shared open-settings command.
    /// </summary>
    CaptureDeviceNavigationParameter Create(VideoDeviceViewModel videoDevice, IAsyncRelayCommand<string> openSettingsCommand);
}
