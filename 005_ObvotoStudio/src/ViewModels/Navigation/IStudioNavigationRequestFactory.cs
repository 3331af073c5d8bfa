/*
 * Turns a selected navigation item, possibly null, into a StudioNavigationResolution.
 */
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.Studio.ViewModels.Navigation;

internal interface IStudioNavigationRequestFactory
{
    StudioNavigationResolution Resolve(object? selectedItem, IAsyncRelayCommand<string> openSettingsCommand);
}
