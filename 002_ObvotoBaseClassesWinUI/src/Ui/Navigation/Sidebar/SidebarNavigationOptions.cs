/*
 * Groups the desired-selection retry and tick limits with the composition options.
 */
namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

public sealed record SidebarNavigationOptions(
    int DesiredSelectionMaxRetries,
    int DesiredSelectionMaxTotalTicks,
	int AwaitingDesiredSelectionSafetyTicks,
	SidebarCompositionOptions Composition);
