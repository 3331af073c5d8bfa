/*
 * Keeps the list of presentation fake apps in memory and in settings, and unlinks apps from audio
 * inputs that are removed. The constructor loads the stored list, dropping entries with no id or a
 * blank name, and subscribes to the audio mixer until Dispose. Add, Update, Remove and the mixer
 * handler all go through Save. Save builds a new list from the current one, swaps it in and
 * persists it under a lock, then raises FakeAppsChanged. Readers get the current list through
 * FakeApps without locking.
 */
namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Settings;

/// <summary>
///     Presentation fake app store backed by settings. Drops invalid entries on load, clears the link to an input once
///     that input is removed, supports add/update/remove and fires FakeAppsChanged.
/// </summary>
internal sealed class PresentationFakeAppStore : IPresentationFakeAppStore, IDisposable
{
    private readonly ISettingsService _settingsService;
    private readonly IAudioMixer _audioMixer;
    /// <summary>
    /// Replaced as a whole on each save, never changed in place, so a list obtained from FakeApps
    /// stays a stable snapshot.
    /// </summary>
    private volatile IReadOnlyList<PresentationFakeApp> _fakeApps;
    private readonly Lock _lock = new();

    public PresentationFakeAppStore(ISettingsService settingsService, IAudioMixer audioMixer)
    {
        this._settingsService = settingsService;
        this._audioMixer = audioMixer;

        this._fakeApps = this.Load();

        this._audioMixer.AudioMixChanged += this.OnAudioMixChanged;
    }

    public IReadOnlyList<PresentationFakeApp> FakeApps => this._fakeApps;

    public event EventHandler? FakeAppsChanged;

    public PresentationFakeApp Add(string name, string iconPath)
    {
        PresentationFakeApp newFakeApp = new()
        {
            Id = Guid.NewGuid().ToString("N"),
            Name = name,
            IconPath = iconPath
        };

        this.Save(apps =>
        {
            List<PresentationFakeApp> updated = [..apps, newFakeApp];

            return updated;
        });

        return newFakeApp;
    }

    public void Update(PresentationFakeApp fakeApp)
    {
        // Entries whose Id matches are replaced by the given record; with no match the list is
        // unchanged, but it is still saved and FakeAppsChanged still fires.
        this.Save(apps => apps.Select(app => app.Id == fakeApp.Id ? fakeApp : app).ToList());
    }

    public void Remove(string id)
    {
        this.Save(apps => apps.Where(app => app.Id != id).ToList());
    }

    private void OnAudioMixChanged(object? sender, IAudioMixCollectionChangedEventArgs e)
    {
        if (e is not AudioInputCollectionChangedEventArgs { Action: CollectionAction.Remove } args)
        {
            return;
        }

        // An id counts as gone only if no input left in the mixer's Inputs still carries it, so
        // removing one input while another with the same id remains keeps the links.
        HashSet<string> goneIds = args.Items
            .Select(input => input.InputId.Id)
            .Where(id => !this._audioMixer.Inputs.Any(input => input.InputId.Id == id))
            .ToHashSet(StringComparer.Ordinal);

        // Returning here avoids a settings write and a change event when no app is linked to a
        // gone input.
        if (goneIds.Count == 0 || !this._fakeApps.Any(app => app.InputId is { } inputId && goneIds.Contains(inputId)))
        {
            return;
        }

        this.Save(apps => apps.Select(app => app.InputId is { } inputId && goneIds.Contains(inputId)
            ? app with
            {
                InputId = null
            }
            : app).ToList());
    }

    private void Save(Func<IReadOnlyList<PresentationFakeApp>, List<PresentationFakeApp>> change)
    {
        List<PresentationFakeApp> updated;
        using (this._lock.EnterScope())
        {
            updated = change(this._fakeApps);
            this._fakeApps = updated;
            this._settingsService.Set(AppLogicSettings.PresentationFakeApps, updated);
        }

        // Raised after the lock is released, so handlers do not run while it is held.
        this.FakeAppsChanged?.Invoke(this, EventArgs.Empty);
    }

    private List<PresentationFakeApp> Load()
    {
        List<PresentationFakeApp> apps = this._settingsService.Get<List<PresentationFakeApp>>(
            AppLogicSettings.PresentationFakeApps) ?? new List<PresentationFakeApp>();

        return apps.Where(app => app != null && !string.IsNullOrEmpty(app.Id) && !string.IsNullOrWhiteSpace(app.Name)).ToList();
    }

    public void Dispose()
    {
        this._audioMixer.AudioMixChanged -= this.OnAudioMixChanged;
    }
}
