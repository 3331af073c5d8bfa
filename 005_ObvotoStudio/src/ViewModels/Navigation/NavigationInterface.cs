/*
 * Adapts the navigation interface onto the studio navigation view model. The two add methods build
 * sidebar entries from navigation data, hand them to the view model and return the entry's Id.
 * Callers use that Id with every other method, and those methods just forward the Id to the
 * matching view model call.
 */
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.Studio.Common.Navigation;
using Obvoto.Prompter.Navigation;

namespace Obvoto.Studio.ViewModels.Navigation;

internal class NavigationInterface(StudioNavigationViewModel studioNavigationViewModel) : INavigationInterface
{
    /// <summary>
    /// Tool entries are plain sidebar entries and carry only a title and context, with no rename
    /// callback, power state or actions.
    /// </summary>
    public Guid AddAction(NavigationData navigationData)
    {
        var navigationEntry = new SidebarNavigationEntry
        {
            Title = navigationData.Name,
            Context = navigationData.NavigationContext
        };
        studioNavigationViewModel.AddToolEntry(navigationEntry);
        return navigationEntry.Id;
    }

    public Guid AddDevice(NavigationData navigationData)
    {
        var deviceEntry = new DeviceNavigationEntry
        {
            Title = navigationData.Name,
            Context = navigationData.NavigationContext,
            RenameAction = navigationData.RenameAction,
            PowerState = navigationData.PowerState
        };

        // A null Actions list is treated as empty, so the device gets no context menu items.
        foreach (var action in navigationData.Actions ?? [])
        {
            deviceEntry.Actions.Add(action);
        }

        // Actions are copied in before the entry is handed over, so the entry is complete when the
        // view model receives it.
        studioNavigationViewModel.AddDeviceEntry(deviceEntry);
        return deviceEntry.Id;
    }

    public void RemoveEntry(Guid entryId)
    {
        studioNavigationViewModel.RemoveDevice(entryId);
    }

    public void UpdateEntryTitle(Guid entryId, string title)
    {
        studioNavigationViewModel.UpdateDeviceTitle(entryId, title);
    }

    public void BeginRenameEntry(Guid entryId)
    {
        studioNavigationViewModel.BeginRenameDevice(entryId);
    }

    public bool IsSelected(Guid entryId)
    {
        return studioNavigationViewModel.IsEntrySelected(entryId);
    }

    public void SelectEntry(Guid entryId)
    {
        studioNavigationViewModel.SelectEntry(entryId);
    }

    public void ShowAndSelectEntry(Guid entryId)
    {
        studioNavigationViewModel.ShowAndSelectEntry(entryId);
    }

    public void RegisterAddDeviceAction(IMenuItem addDeviceAction)
    {
        studioNavigationViewModel.SetAddDeviceCommand(addDeviceAction);
    }
}
