/*
 * Adapts INavigationInterface calls to StudioNavigationViewModel. Each Add method builds a
 * navigation entry from NavigationData, hands it to the view model and returns the entry's Guid.
 * Callers then pass that Guid back to remove, retitle, rename or select the entry.
 */
using System;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.Prompter.Navigation;
using Obvoto.Prompter.Onboarding;
using Obvoto.Prompter.Services;
using Obvoto.Prompter.ViewModels.Navigation;
using Obvoto.Studio.Prompter.Navigation;
using Windows.ApplicationModel;

namespace Obvoto.Studio.ViewModels.Navigation;

internal class NavigationInterface(StudioNavigationViewModel studioNavigationViewModel) : INavigationInterface
{
    /// <summary>
    /// Tool actions go through the same AddDevice call as devices; only the Tools category and the
    /// plain entry type set them apart.
    /// </summary>
    public Guid AddAction(NavigationData navigationData)
    {
        var entry = new NavigationEntry<StudioNavigationCategory>
        {
            Title = navigationData.Name,
            Context = navigationData.NavigationContext,
            Category = StudioNavigationCategory.Tools
        };
        studioNavigationViewModel.AddDevice(entry);
        return entry.Guid;
    }

    public Guid AddDevice(NavigationData navigationData)
    {
        var entry = new DeviceNavigationEntry
        {
            Title = navigationData.Name,
            Context = navigationData.NavigationContext,
            Category = StudioNavigationCategory.Devices,
            RenameAction = navigationData.RenameAction
        };
        // A null Actions list is treated as empty, so the entry starts with no menu items.
        foreach (var action in navigationData.Actions ?? [])
        {
            entry.Actions.Add(action);
        }
        studioNavigationViewModel.AddDevice(entry);
        return entry.Guid;
    }
    public void RemoveEntry(Guid entryId) => studioNavigationViewModel.RemoveDevice(entryId);

    public void UpdateEntryTitle(Guid entryId, string title) => studioNavigationViewModel.UpdateDeviceTitle(entryId, title);

    public void BeginRenameEntry(Guid entryId) => studioNavigationViewModel.BeginRenameDevice(entryId);

    /// <summary>
    /// False when nothing is selected, because a null Guid? never equals a Guid.
    /// </summary>
    public bool IsSelected(Guid entryId) => studioNavigationViewModel.SelectedNavigationEntry?.Guid == entryId;

    public void SelectEntry(Guid entryId) => studioNavigationViewModel.SelectNavigationEntry(entryId);

    public void RegisterAddDeviceAction(IMenuItem addDeviceAction)
        => studioNavigationViewModel.SetAddDeviceCommand(addDeviceAction);
}
