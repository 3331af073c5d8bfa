/*
 * Builds a CaptureDeviceNavigationParameter from a video device and an async settings command that
 * takes a string argument.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.Studio.Views.Navigation;

using Obvoto.Studio.ViewModels.VideoDevice;

namespace Obvoto.Studio.ViewModels.Navigation;

internal interface ICaptureDeviceNavigationParameterFactory
{
    CaptureDeviceNavigationParameter Create(VideoDeviceViewModel videoDevice, IAsyncRelayCommand<string> openSettingsCommand);
}
