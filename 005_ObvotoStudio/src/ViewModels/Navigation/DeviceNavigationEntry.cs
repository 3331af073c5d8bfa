/*
 * Extends a sidebar entry with a device's rename callback, power state and context menu actions.
 */
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.Studio.Common.Navigation;
using System.Collections.ObjectModel;

namespace Obvoto.Studio.ViewModels.Navigation;

internal class DeviceNavigationEntry : SidebarNavigationEntry
{
    public Action<string>? RenameAction { get; init; }
    public INavigationPowerState? PowerState { get; init; }
    /// <summary>
    /// The collection instance is fixed, so callers fill it by adding items, as
    /// NavigationInterface.AddDevice does.
    /// </summary>
    public ObservableCollection<IMenuItemBase> Actions { get; } = [];
}
