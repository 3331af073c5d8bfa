/*
 * Presents a presentation-mode fake app as an add-input row with a name, an icon and a group.
 * CreateAddable builds rows from a catalog, sorts them by name and groups them by whether the app
 * already sits in a channel; InsertByName merges them into an existing list at their sorted place
 * within their group. IsPresent follows the display's ShowsInactiveAppsAsActive flag, and changes
 * to it are re-raised through a weak subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using CommunityToolkit.WinUI.Helpers;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.Services;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

internal sealed class FakeAppInputDescription : ObservableObject, IFakeAppInputDescription, IAsyncInputDescription
{
    private readonly IPresentationModeDisplay _presentationModeDisplay;

    public FakeAppInputDescription(PresentationFakeApp fakeApp, InputGroupType groupType, IPresentationModeDisplay presentationModeDisplay)
    {
        FakeApp = fakeApp;
        GroupType = groupType;
        // A null or empty icon path falls back to URI.Blank, because new Uri cannot parse an empty
        // string.
        AsyncImage = new AsyncImageSource(!string.IsNullOrEmpty(fakeApp.IconPath) ? new Uri(fakeApp.IconPath) : URI.Blank);

        this._presentationModeDisplay = presentationModeDisplay;
        if (presentationModeDisplay != null)
        {
            // The weak listener keeps the display's event from holding this row alive; on detach
            // it unsubscribes from the same display instance.
            var weak = new WeakEventListener<FakeAppInputDescription, object, PropertyChangedEventArgs>(this)
            {
                OnEventAction = static (instance, source, eventArgs) => instance.OnPresentationModeDisplayChanged(eventArgs),
                OnDetachAction = _ => presentationModeDisplay.PropertyChanged -= _.OnEvent,
            };
            presentationModeDisplay.PropertyChanged += weak.OnEvent;
        }
    }

    public PresentationFakeApp FakeApp { get; }

    public string FakeAppId => FakeApp.Id;

    public IAsyncImageSource AsyncImage { get; }
    public string Name => FakeApp.Name;

    public bool IsPresent => _presentationModeDisplay?.ShowsInactiveAppsAsActive ?? false;

    public InputGroupType GroupType { get; }
    public string GroupName => GroupType.ToString();
    public string GroupHeader => GroupName;

    internal static IEnumerable<IAsyncInputDescription> CreateAddable(IPresentationFakeAppCatalog catalog, string excludedInputId, IPresentationModeDisplay presentationModeDisplay)
    {
        // A null excludedInputId keeps every visible app; otherwise the app bound to that input is
        // dropped. The query is deferred, so each enumeration creates new row objects.
        return catalog.VisibleFakeApps
                      .Where(fakeApp => excludedInputId == null || fakeApp.InputId != excludedInputId)
                      .OrderBy(fakeApp => fakeApp.Name, StringComparer.CurrentCultureIgnoreCase)
                      .Select(fakeApp => (IAsyncInputDescription)new FakeAppInputDescription(fakeApp, catalog.IsInChannel(fakeApp) ? InputGroupType.TransferFromOtherChannel : InputGroupType.InstalledApps, presentationModeDisplay));
    }

    internal static void InsertByName(List<IAsyncInputDescription> rows, IEnumerable<IAsyncInputDescription> fakeApps)
    {
        foreach (var fakeApp in fakeApps)
        {
            var lastInGroupIndex = rows.FindLastIndex(row => row.GroupType == fakeApp.GroupType);
            // Assumes each group's rows are contiguous and sorted by name. For example, with
            // installed Alpha and Delta followed by active Zed, installed Charlie goes before
            // Delta at index 1, installed Zulu goes after the last installed row at index 2, and
            // an app whose group has no rows goes to the end.
            var firstFollowingIndex = rows.FindIndex(row => row.GroupType == fakeApp.GroupType && StringComparer.CurrentCultureIgnoreCase.Compare(row.Name, fakeApp.Name) > 0);
            var insertIndex = firstFollowingIndex >= 0 ? firstFollowingIndex : lastInGroupIndex >= 0 ? lastInGroupIndex + 1 : rows.Count;
            rows.Insert(insertIndex, fakeApp);
        }
    }

    private void OnPresentationModeDisplayChanged(PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IPresentationModeDisplay.ShowsInactiveAppsAsActive))
        {
            OnPropertyChanged(nameof(IsPresent));
        }
    }
}
