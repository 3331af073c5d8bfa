using CommunityToolkit.Mvvm.Input;

using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Immutable plan describing what the Studio shell should do in response to a committed sidebar
/// selection change.
/// </summary>
/// <param name="Target">
/// The committed sidebar target to remember as the last navigated target.
/// Null when there is nothing to load.
/// </param>
/// <param name="NavigationResolution">
/// The frame navigation to perform. <see cref="StudioNavigationResolution.None"/> when there is
/// nothing to show.
/// </param>
internal sealed record StudioNavigationLoadPlan(SidebarSelectableItem Target, StudioNavigationResolution NavigationResolution)
{
    /// <summary>An empty plan: the UI should do nothing.</summary>
    public static StudioNavigationLoadPlan None { get; } = new StudioNavigationLoadPlan(null, StudioNavigationResolution.None);
}
