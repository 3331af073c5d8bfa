/*
 * Mirrors the script library service into two UI-thread collections matched by Guid: the raw
 * entries in Scripts and one view model per entry in ScriptEntries. The constructor subscribes to
 * the service events and then runs a full synchronization. Later service events are queued onto
 * the dispatcher before they touch either collection. Adds and updates go through UpsertScript,
 * and removals go through RemoveScript. Each of these raises the matching catalog event after both
 * collections have changed. Dispose detaches the stored handlers.
 */
using System.Collections.ObjectModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Services.ScriptManagement;

namespace Obvoto.Prompter.ViewModels.ScriptLibrary;

/// <summary>
/// Owns UI-thread script list state and synchronizes it with the script library service.
/// </summary>
internal sealed class ScriptLibraryCatalog : IScriptLibraryCatalog
{
    private bool _isDisposed;
    private readonly IPrompterScriptLibraryService _libraryService;
    /// <summary>
    /// The handlers are kept in fields so that Dispose can detach the same delegate instances; a
    /// newly written lambda would not match and could not be removed.
    /// </summary>
    private readonly EventHandler _libraryInitialized;
    private readonly EventHandler<IScriptEntry> _libraryScriptAdded;
    private readonly EventHandler<IScriptEntry> _libraryScriptRemoved;
    private readonly EventHandler<IScriptEntry> _libraryScriptUpdated;

    /// <summary>
    /// Initializes a new instance of <see cref="ScriptLibraryCatalog"/>.
    /// </summary>
    /// <param name="libraryService">Script library service to mirror.</param>
    /// <param name="dispatcherQueue">Dispatcher queue used to marshal updates to the UI thread.</param>
    public ScriptLibraryCatalog(
        IPrompterScriptLibraryService libraryService,
        IDispatcherQueueWrapper dispatcherQueue)
    {
        _libraryService = libraryService;
        // Each handler only queues the work, so the collections change on the dispatcher's thread
        // rather than on the thread that raised the service event.
        _libraryInitialized = (_, _) => dispatcherQueue.TryEnqueue(SynchronizeFromLibraryService);
        _libraryScriptAdded = (_, entry) => dispatcherQueue.TryEnqueue(() => UpsertScript(entry, CatalogChangeType.Added));
        _libraryScriptRemoved = (_, entry) => dispatcherQueue.TryEnqueue(() => RemoveScript(entry));
        _libraryScriptUpdated = (_, entry) => dispatcherQueue.TryEnqueue(() => UpsertScript(entry, CatalogChangeType.Updated));

        libraryService.Initialized += _libraryInitialized;
        libraryService.ScriptAdded += _libraryScriptAdded;
        libraryService.ScriptRemoved += _libraryScriptRemoved;
        libraryService.ScriptUpdated += _libraryScriptUpdated;
        // Status changes reuse the update handler, so subscribers see them as ScriptUpdated.
        libraryService.ScriptStatusChanged += _libraryScriptUpdated;

        // This first synchronization runs directly on the constructing thread, so both collections
        // are filled before the constructor returns.
        SynchronizeFromLibraryService();
    }

    /// <inheritdoc />
    public event EventHandler<IScriptEntry>? ScriptAdded;

    /// <inheritdoc />
    public event EventHandler<IScriptEntry>? ScriptRemoved;

    /// <inheritdoc />
    public event EventHandler<IScriptEntry>? ScriptUpdated;

    /// <inheritdoc />
    public ObservableCollection<ScriptEntryViewModel> ScriptEntries { get; } = [];

    /// <inheritdoc />
    public ObservableCollection<IScriptEntry> Scripts { get; } = [];

    /// <inheritdoc />
    public void AddOrUpdate(IScriptEntry entry)
    {
        // A null change type lets UpsertScript choose the event. A Guid not yet in Scripts gives
        // Added, and a known Guid gives Updated.
        UpsertScript(entry, changeType: null);
    }

    /// <inheritdoc />
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        _libraryService.Initialized -= _libraryInitialized;
        _libraryService.ScriptAdded -= _libraryScriptAdded;
        _libraryService.ScriptRemoved -= _libraryScriptRemoved;
        _libraryService.ScriptUpdated -= _libraryScriptUpdated;
        _libraryService.ScriptStatusChanged -= _libraryScriptUpdated;
    }

    private void SynchronizeFromLibraryService()
    {
        // Ordinal keys make Guid matching case-sensitive, the same as the == comparisons below.
        // ToDictionary throws if the service lists one Guid twice.
        var serviceScriptsByGuid = _libraryService.Scripts.ToDictionary(script => script.Guid, StringComparer.Ordinal);

        // ToList takes a snapshot first, because RemoveScript changes Scripts while the removed
        // entries are being enumerated.
        foreach (var removedEntry in Scripts.Where(script => !serviceScriptsByGuid.ContainsKey(script.Guid)).ToList())
        {
            RemoveScript(removedEntry);
        }

        foreach (var serviceScript in serviceScriptsByGuid.Values)
        {
            var localEntry = Scripts.FirstOrDefault(script => script.Guid == serviceScript.Guid);
            if (localEntry is null)
            {
                UpsertScript(serviceScript, CatalogChangeType.Added);
            }
            else if (!ReferenceEquals(localEntry, serviceScript))
            {
                // The same instance means nothing is reported. A different instance with the same
                // Guid replaces the stored one and raises ScriptUpdated.
                UpsertScript(serviceScript, CatalogChangeType.Updated);
            }
        }
    }

    private void UpsertScript(IScriptEntry entry, CatalogChangeType? changeType)
    {
        var existingScript = Scripts.FirstOrDefault(script => script.Guid == entry.Guid);
        var existingEntry = ScriptEntries.FirstOrDefault(scriptEntry => scriptEntry.Guid == entry.Guid);
        // An explicit type wins. A ScriptAdded event for a Guid already present still replaces the
        // entry and raises ScriptAdded.
        var resolvedChangeType = changeType ?? (existingScript is null ? CatalogChangeType.Added : CatalogChangeType.Updated);

        if (existingScript is null)
        {
            Scripts.Add(entry);
        }
        else if (!ReferenceEquals(existingScript, entry))
        {
            // Assigning by index keeps the entry's position and produces a Replace notification
            // instead of a remove followed by an add.
            Scripts[Scripts.IndexOf(existingScript)] = entry;
        }

        if (existingEntry is null)
        {
            // A view model is created once per Guid. Later calls update it in place, so existing
            // bindings keep the same object.
            ScriptEntries.Add(new ScriptEntryViewModel(entry, _libraryService));
        }
        else
        {
            existingEntry.Update(entry);
        }

        switch (resolvedChangeType)
        {
            case CatalogChangeType.Added:
                ScriptAdded?.Invoke(this, entry);
                break;
            case CatalogChangeType.Updated:
                ScriptUpdated?.Invoke(this, entry);
                break;
        }
    }

    private void RemoveScript(IScriptEntry entry)
    {
        var existingScript = Scripts.FirstOrDefault(script => script.Guid == entry.Guid);
        if (existingScript is not null)
        {
            Scripts.Remove(existingScript);
        }

        var existingEntry = ScriptEntries.FirstOrDefault(scriptEntry => scriptEntry.Guid == entry.Guid);
        if (existingEntry is not null)
        {
            ScriptEntries.Remove(existingEntry);
        }

        // This is raised with the incoming entry even when neither collection held its Guid.
        ScriptRemoved?.Invoke(this, entry);
    }

    private enum CatalogChangeType
    {
        Added,
        Updated
    }
}
