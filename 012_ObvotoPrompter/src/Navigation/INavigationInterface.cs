/*
 * Manages navigation entries for devices and actions, each identified by the Guid returned when it
 * is added. That id is later used to rename, select or remove the entry.
 */
using Obvoto.BaseClasses.WinUI.Helper;

namespace Obvoto.Studio.Common.Navigation;

public interface INavigationInterface
{
    public Guid AddDevice(NavigationData navigationData);
    public Guid AddAction(NavigationData navigationData);

    public void RemoveEntry(Guid entryId);
    public void UpdateEntryTitle(Guid entryId, string title);
    public void BeginRenameEntry(Guid entryId);
    
    public bool IsSelected(Guid entryId);
    public void SelectEntry(Guid entryId);

    public void RegisterAddDeviceAction(IMenuItem addDeviceMenuItem);
}
