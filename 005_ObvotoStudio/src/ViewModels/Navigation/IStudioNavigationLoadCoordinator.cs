using CommunityToolkit.Mvvm.Input;

using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Computes what the Studio shell should do when the committed sidebar selection changes.
/// The returned <see cref="StudioNavigationLoadPlan"/> only describes the result; the caller
/// applies it.
/// </summary>
internal interface IStudioNavigationLoadCoordinator
{
    /// <summary>
    /// Builds the load plan for the navigation view model's committed sidebar target. The
    /// <paramref name="isAlreadyShown"/> predicate lets the coordinator suppress frame navigation
    /// when the equivalent page is already on screen.
    /// </summary>
    /// <param name="navigationViewModel">The shell navigation view model with a committed selection.</param>
    /// <param name="lastNavigatedTarget">The target that was last handed to the UI pipeline.</param>
    /// <param name="isAlreadyShown">True when the equivalent page is already displayed.</param>
    /// <param name="openSettingsCommand">Command used to open settings.</param>
    StudioNavigationLoadPlan CreateLoadPlan(
        StudioNavigationViewModel navigationViewModel,
        object lastNavigatedTarget,
        Func<StudioNavigationRequest, bool> isAlreadyShown,
        IAsyncRelayCommand<string> openSettingsCommand);
}
