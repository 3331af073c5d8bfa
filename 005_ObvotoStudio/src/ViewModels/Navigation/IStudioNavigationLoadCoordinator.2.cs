/*
 * Builds a StudioNavigationLoadPlan from the navigation view-model, last target, an already-shown
 * check and the settings command.
 */
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.Studio.ViewModels.Navigation;

internal interface IStudioNavigationLoadCoordinator
{
    StudioNavigationLoadPlan CreateLoadPlan(
        StudioNavigationViewModel navigationViewModel,
        object? lastNavigatedTarget,
        Func<StudioNavigationRequest, bool> isAlreadyShown,
        IAsyncRelayCommand<string> openSettingsCommand);
}
