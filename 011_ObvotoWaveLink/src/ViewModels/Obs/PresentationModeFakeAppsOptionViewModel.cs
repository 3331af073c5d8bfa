/*
 * Shows the user's list of named fake apps, each with an optional icon, and edits that list. The
 * view model holds one row per store entry, adds a new entry from a pending name and icon, and
 * renames, re-icons or removes entries by id. Rows call back into it, because each row is built
 * with `this`. Every edit goes to the store first and then calls SyncFakeApps, and a catalog
 * Changed event also triggers a resync. Icon files follow one rule: once a new file is stored, the
 * file it replaces is passed to _icons.Delete. Dispose unsubscribes from the catalog and deletes
 * the pending icon that was never added.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels.WaveCast;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;

namespace Obvoto.WaveLink.ViewModels.Settings;

internal sealed partial class PresentationModeFakeAppsOptionViewModel : PresentationModeOptionViewModel, IDisposable
{
    private readonly IPresentationFakeAppStore _store;
    private readonly IPresentationFakeAppIcons _icons;
    private readonly IPresentationFakeAppCatalog _catalog;

    public ObservableCollection<PresentationModeFakeAppRowViewModel> FakeApps { get; } = new();

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddCommand))]
    private string _newName = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(NewIconUri))]
    private string? _newIconPath;

    /// <summary>
    /// Listeners hear about this value through NotifyPropertyChangedFor on the NewIconPath field,
    /// since it is computed on each read.
    /// </summary>
    public Uri? NewIconUri => ToUri(NewIconPath);

    /// <summary>
    /// Maps a stored icon path to a Uri. Returns null when nothing is chosen.
    /// </summary>
    internal static Uri? ToUri(string? path) => string.IsNullOrEmpty(path) ? null : new Uri(path);

    public PresentationModeFakeAppsOptionViewModel(
        IPresentationFakeAppStore store, IPresentationFakeAppIcons icons, IPresentationFakeAppCatalog catalog)
    {
        _store = store;
        _icons = icons;
        _catalog = catalog;
        // The rows are filled before the handler is attached, so the list is populated as soon as
        // construction ends.
        SyncFakeApps();
        _catalog.Changed += OnCatalogChanged;
    }

    private void OnCatalogChanged(object? sender, EventArgs e) => SyncFakeApps();

    [RelayCommand]
    private async Task ChooseNewIconAsync()
    {
        // A null result means nothing was stored, so the current pending icon stays.
        var stored = await _icons.PickAndStoreAsync();
        if (stored is null) { return; }

        // The previously picked icon is deleted only after its replacement is stored, so at most
        // one pending file is kept.
        _icons.Delete(NewIconPath);
        NewIconPath = stored;
    }

    private bool CanAdd() => !string.IsNullOrWhiteSpace(NewName);

    [RelayCommand(CanExecute = nameof(CanAdd))]
    private void Add()
    {
        // The store now takes over the icon file; clearing NewIconPath below keeps Dispose or a
        // later pick from deleting it.
        _store.Add(NewName.Trim(), NewIconPath);
        NewName = string.Empty;
        NewIconPath = null;
        SyncFakeApps();
    }

    internal void Rename(string id, string name)
    {
        var fakeApp = _store.FakeApps.FirstOrDefault(app => app.Id == id);
        if (fakeApp is null) { return; }

        // A blank name or an unchanged trimmed name skips the update, but the resync still runs,
        // so the row is re-applied from the store's entry.
        if (!string.IsNullOrWhiteSpace(name) && name.Trim() != fakeApp.Name)
        {
            _store.Update(fakeApp with { Name = name.Trim() });
        }
        SyncFakeApps();
    }

    internal async Task ChangeIconAsync(string id)
    {
        var stored = await _icons.PickAndStoreAsync();
        if (stored is null) { return; }

        var fakeApp = _store.FakeApps.FirstOrDefault(app => app.Id == id);
        // The entry can vanish while the picker is awaited; the freshly stored file is then
        // deleted so it isn't left behind.
        if (fakeApp is null) { _icons.Delete(stored); return; }

        // The store points at the new icon before the old file is deleted.
        _store.Update(fakeApp with { IconPath = stored });
        _icons.Delete(fakeApp.IconPath);
        SyncFakeApps();
    }

    internal void Remove(string id)
    {
        var fakeApp = _store.FakeApps.FirstOrDefault(app => app.Id == id);
        if (fakeApp is null) { return; }

        _store.Remove(id);
        _icons.Delete(fakeApp.IconPath);
        SyncFakeApps();
    }

    private void SyncFakeApps()
    {
        // Rows and store entries are matched by Id; a new row is made for an unmatched entry, and
        // a matched row gets Apply with the current entry.
        ObservableCollectionSync.Sync(FakeApps, _store.FakeApps,
            row => row.Id, fakeApp => fakeApp.Id,
            fakeApp => new PresentationModeFakeAppRowViewModel(fakeApp, this),
            (row, fakeApp) => row.Apply(fakeApp));
    }

    public void Dispose()
    {
        _catalog.Changed -= OnCatalogChanged;
        _icons.Delete(NewIconPath);
    }
}
