using CommunityToolkit.Mvvm.Input;

using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Default <see cref="IStudioNavigationLoadCoordinator"/>: finalizes the sidebar selection,
/// resolves the committed target into a concrete page, and packages up the
/// "should the UI load it" decision.
/// </summary>
internal sealed class StudioNavigationLoadCoordinator : IStudioNavigationLoadCoordinator
{
    private IStudioNavigationRequestFactory m_NavigationRequestFactory;

    public StudioNavigationLoadCoordinator(IStudioNavigationRequestFactory navigationRequestFactory)
    {
        m_NavigationRequestFactory = navigationRequestFactory;
    }

    /// <inheritdoc />
    public StudioNavigationLoadPlan CreateLoadPlan(
        StudioNavigationViewModel navigationViewModel,
        object lastNavigatedTarget,
        Func<StudioNavigationRequest, bool> isAlreadyShown,
        IAsyncRelayCommand<string> openSettingsCommand)
    {
        // Both calls may change the selection, so they run before the committed target is read.
        navigationViewModel.SelectConnectDeviceIfNoDevices();
        navigationViewModel.FinalizeInitialSelection();

        // Nothing to load when there is no committed target or it is the same instance as the
        // last one navigated.
        SidebarSelectableItem target = navigationViewModel.CommittedNavigationTarget;
        // This is reference equality: an equal but different target instance still produces a
        // plan.
        if (target is null || ReferenceEquals(target, lastNavigatedTarget))
        {
            return StudioNavigationLoadPlan.None;
        }

        StudioNavigationResolution resolution = m_NavigationRequestFactory.Resolve(target, openSettingsCommand);

        // When the resolution produces a request that the frame is already showing, downgrade to
        // "no frame navigation".
        if (!resolution.ChangesFrame(isAlreadyShown))
        {
            resolution = StudioNavigationResolution.None;
        }

        // The target is returned even when the resolution was downgraded to None, so the caller
        // can still record it as the last navigated target.
        return new StudioNavigationLoadPlan(target, resolution);
    }
}
