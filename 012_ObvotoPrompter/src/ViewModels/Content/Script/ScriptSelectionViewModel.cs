/*
 * Tracks which catalog script is selected for one device scope, persists that choice in settings,
 * and streams the selected script's name and text to the prompter controller. SelectedScriptEntry
 * is the authoritative selection, and SelectedVisibleScriptEntry mirrors it inside the browser's
 * visible list; a guard flag stops the two change handlers from feeding back into each other. Each
 * selection change queues SendScriptContentAsync on the dispatcher. That method swaps the held
 * document lease for one on the new script and listens for its content changes so edits get
 * re-pushed. Startup and catalog add, update and remove events restore the last-used script, or a
 * getting-started script, while nothing is selected.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Models.Scripts;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.ViewModels.ScriptLibrary;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.Services.ScriptManagement;

namespace Obvoto.Prompter.ViewModels.Content.Script;

public partial class ScriptSelectionViewModel : ObservableObject, IDisposable
{
    private readonly IPrompterScriptLibraryService _libraryService;
    private readonly IScriptLibraryCatalog _scriptLibraryCatalog;
    private readonly IPrompterEditorLauncher _prompterEditorLauncher;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly PrompterContentController _prompterContentController;
    private readonly ISettingsService _settings;
    /// <summary>
    /// Scopes the LastUsedScriptGuid setting, so each device keeps its own last-used script.
    /// </summary>
    private readonly string _deviceScopeKey;

    /// <summary>
    /// Cached copy of the persisted setting. Clearing the selection stores an empty string, which
    /// TryRestoreSelectedScriptEntry treats as absent and answers by falling back to the
    /// getting-started script.
    /// </summary>
    private string? _lastUsedScriptGuid;
    private bool _isDisposed;
    /// <summary>
    /// True only while SynchronizeSelectedVisibleScriptEntry writes SelectedVisibleScriptEntry, so
    /// that write is not copied back into SelectedScriptEntry.
    /// </summary>
    private bool _isSynchronizingSelection;
    private string? _lastRenderedScriptGuid;
    private string? _lastRenderedScriptContent;
    /// <summary>
    /// At most one lease is held, always on the selected script's document; ReturnLease
    /// unsubscribes from it and disposes it.
    /// </summary>
    private IScriptDocumentLease? _documentLease;

    public FilteredObservableCollection<ScriptEntryViewModel> AvailableScriptEntries { get; }
    public ScriptLibraryBrowserState Browser { get; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditSelectedScriptCommand))]
    public partial ScriptEntryViewModel? SelectedScriptEntry { get; set; }

    [ObservableProperty]
    public partial ScriptEntryViewModel? SelectedVisibleScriptEntry { get; set; }

    internal ScriptSelectionViewModel(
        IPrompterScriptLibraryService libraryService,
        IScriptLibraryCatalog scriptLibraryCatalog,
        IPrompterEditorLauncher prompterEditorLauncher,
        IDispatcherQueueWrapper dispatcher,
        PrompterContentController prompterContentController,
        ISettingsService settings,
        string deviceScopeKey)
    {
        _libraryService = libraryService;
        _scriptLibraryCatalog = scriptLibraryCatalog;
        _prompterEditorLauncher = prompterEditorLauncher;
        _dispatcher = dispatcher;
        _prompterContentController = prompterContentController;
        _settings = settings;
        _deviceScopeKey = deviceScopeKey;

        // Catalog entries filtered to available ones; IsAvailable is registered as the property
        // the filter predicate reads.
        AvailableScriptEntries = new FilteredObservableCollection<ScriptEntryViewModel>(
            scriptLibraryCatalog.ScriptEntries,
            scriptEntry => scriptEntry.IsAvailable);
        AvailableScriptEntries.SetObservedProperties("IsAvailable");
        // Unlike AvailableScriptEntries, the browser is built over the full catalog list.
        Browser = new ScriptLibraryBrowserState(scriptLibraryCatalog.ScriptEntries, false);

        scriptLibraryCatalog.ScriptAdded += OnCatalogScriptAdded;
        scriptLibraryCatalog.ScriptRemoved += OnCatalogScriptRemoved;
        scriptLibraryCatalog.ScriptUpdated += OnCatalogScriptUpdated;
        prompterContentController.ApiReady += OnPrompterApiReady;

        // The last-used guid must be loaded before the restore, because the restore chooses its
        // target from it.
        _lastUsedScriptGuid = _settings.Get(Configuration.Settings.LastUsedScriptGuid.WithScope(_deviceScopeKey));
        TryRestoreSelectedScriptEntry();
    }

    /// <summary>
    /// False when nothing is selected or the selected entry is no longer available; it also gates
    /// EditSelectedScriptCommand.
    /// </summary>
    public bool HasSelectedScript => SelectedScriptEntry is { IsAvailable: true };

    private void OnPrompterApiReady(object? sender, EventArgs e)
        => _dispatcher.EnqueueAsync(SendScriptContentAsync);

    [RelayCommand]
    private async Task CreateNewScript()
    {
        await _prompterEditorLauncher.CreateDocument();
    }

    [RelayCommand(CanExecute = nameof(HasSelectedScript))]
    private async Task EditSelectedScriptAsync()
    {
        var selectedScriptEntry = SelectedScriptEntry;
        if (selectedScriptEntry is null)
        {
            return;
        }

        await _prompterEditorLauncher.OpenScriptAsync(selectedScriptEntry.Guid);
    }

    [RelayCommand]
    private async Task EditScriptAsync(ScriptEntryViewModel item)
    {
        if (item is null)
        {
            return;
        }

        await _prompterEditorLauncher.OpenScriptAsync(item.Guid);
    }

    [RelayCommand]
    private void ToggleScriptFavorite(ScriptEntryViewModel item)
    {
        if (item is null)
        {
            return;
        }

        _libraryService.UpdateFavorite(item.ScriptEntry, !item.IsFavorite);
    }

    [RelayCommand]
    private void SetScriptLibrarySortField(string? fieldName)
    {
        Browser.SetSortField(fieldName);
    }

    [RelayCommand]
    private void SetScriptLibrarySortDirection(string? directionValue)
    {
        // The direction arrives as a string, where "True" means descending. Values that do not
        // parse as a bool leave the sort unchanged.
        if (!bool.TryParse(directionValue, out var isDescending))
        {
            return;
        }

        Browser.SetSortDirection(isDescending);
    }

    /// <summary>
    /// Persists the new guid, using an empty string for null, then mirrors the selection into the
    /// visible list, refreshes the edit command's state and queues the content send.
    /// </summary>
    partial void OnSelectedScriptEntryChanged(ScriptEntryViewModel? value)
    {
        _lastUsedScriptGuid = value?.Guid ?? string.Empty;
        _settings.Set(Configuration.Settings.LastUsedScriptGuid.WithScope(_deviceScopeKey), _lastUsedScriptGuid);
        SynchronizeSelectedVisibleScriptEntry(value);
        OnPropertyChanged(nameof(HasSelectedScript));
        EditSelectedScriptCommand.NotifyCanExecuteChanged();
        _dispatcher.EnqueueAsync(SendScriptContentAsync);
    }

    /// <summary>
    /// Ignores echoes of its own sync, and ignores a null that only means the selected script
    /// dropped out of the visible list. Without that second check, filtering the browser would
    /// clear the real selection.
    /// </summary>
    partial void OnSelectedVisibleScriptEntryChanged(ScriptEntryViewModel? value)
    {
        if (_isSynchronizingSelection)
        {
            return;
        }

        if (value is null && SelectedScriptEntry is not null && !IsSelectedScriptVisible())
        {
            return;
        }

        if (ReferenceEquals(SelectedScriptEntry, value))
        {
            return;
        }

        SelectedScriptEntry = value;
    }

    /// <summary>
    /// Looks up the visible counterpart by guid. The result is null when the script is filtered
    /// out, and the flag suppresses the reverse handler during the write.
    /// </summary>
    private void SynchronizeSelectedVisibleScriptEntry(ScriptEntryViewModel? scriptEntry)
    {
        var visibleEntry = scriptEntry is null
            ? null
            : Browser.FindVisibleScriptEntry(scriptEntry.Guid);

        if (ReferenceEquals(SelectedVisibleScriptEntry, visibleEntry))
        {
            return;
        }

        _isSynchronizingSelection = true;
        SelectedVisibleScriptEntry = visibleEntry;
        _isSynchronizingSelection = false;
    }

    private bool IsSelectedScriptVisible()
    {
        return SelectedScriptEntry is not null && Browser.FindVisibleScriptEntry(SelectedScriptEntry.Guid) is not null;
    }

    /// <summary>
    /// Sends the name first, using an empty name when nothing is selected, then the content.
    /// </summary>
    private async Task SendScriptContentAsync()
    {
        await _prompterContentController.SetValue(PrompterScriptCommand.ScriptName, SelectedScriptEntry?.FriendlyName ?? string.Empty);
        await SendScriptContentAsync(SelectedScriptEntry?.ScriptEntry);
    }

    /// <summary>
    /// Selection can change during each await, so the script is checked against the current
    /// selection both before and after OpenAsync. For example, if A is picked, then B is picked
    /// before A's document opens, A's new lease is disposed and never stored.
    /// </summary>
    private async Task SendScriptContentAsync(IScriptEntry? scriptEntry)
    {
        if (scriptEntry == null)
        {
            await ReturnLease();
            await ClearRenderer();
            return;
        }

        if (SelectedScriptEntry != null && !AreSameScript(SelectedScriptEntry.ScriptEntry, scriptEntry))
        {
            return;
        }

        // Return the previous lease before opening a new one
        await ReturnLease();

        var document = _libraryService.ScriptDocuments.FirstOrDefault(doc => doc.Entry == scriptEntry);
        if (document == null)
        {
            return;
        }

        var lease = await document.OpenAsync();
        if (SelectedScriptEntry == null || !AreSameScript(SelectedScriptEntry.ScriptEntry, scriptEntry))
        {
            await lease.DisposeAsync();
            return;
        }

        // Another send may have stored a lease while OpenAsync was awaited, so that lease is
        // returned before this one takes its place.
        await ReturnLease();
        _documentLease = lease;

        // A document whose status is not Ok is not rendered. Its lease is released, the library
        // refreshes the entry's status, and the renderer is cleared.
        if (_documentLease.Document.Status is not ScriptFileStatus.Ok)
        {
            await ReturnLease();
            _libraryService.RefreshScriptStatus(scriptEntry);
            await ClearRenderer();
            return;
        }

        _documentLease.Document.ContentChanged += OnScriptDocumentChanged;
        await PushContentToRenderer();
    }

    private async Task ClearRenderer()
    {
        await _prompterContentController.SetValue(PrompterScriptCommand.Script, string.Empty);
    }

    private async Task ReturnLease()
    {
        // The field is cleared before awaiting disposal so a second call in the meantime finds
        // nothing to return. The handler is detached first so the disposed document cannot push
        // content.
        if (_documentLease == null)
        {
            return;
        }

        var lease = _documentLease;
        _documentLease = null;
        lease.Document.ContentChanged -= OnScriptDocumentChanged;
        await lease.DisposeAsync();
    }

    private async Task PushContentToRenderer()
    {
        if (_documentLease == null)
        {
            return;
        }

        var doc = _documentLease.Document;
        await _prompterContentController.SetValue(PrompterScriptCommand.Script, doc.Content);
        // Records the guid and text last sent to the renderer.
        _lastRenderedScriptGuid = doc.Entry.Guid;
        _lastRenderedScriptContent = doc.Content;
    }

    /// <summary>
    /// Each document change queues a full re-push of the current lease's content on the dispatcher.
    /// </summary>
    private void OnScriptDocumentChanged(object? sender, string e)
        => _dispatcher.EnqueueAsync(PushContentToRenderer);

    private void OnCatalogScriptAdded(object? sender, IScriptEntry entry)
        => TryRestoreSelectedScriptEntry(entry.Guid);

    /// <summary>
    /// Gives an unselected script a chance to be restored. If the selected guid now maps to a
    /// different entry instance, the matching view model is selected, which triggers a fresh send.
    /// Otherwise only visibility and availability-dependent state are refreshed.
    /// </summary>
    private void OnCatalogScriptUpdated(object? sender, IScriptEntry entry)
    {
        TryRestoreSelectedScriptEntry(entry.Guid);
        if (SelectedScriptEntry?.Guid != entry.Guid)
        {
            return;
        }

        if (!ReferenceEquals(SelectedScriptEntry.ScriptEntry, entry))
        {
            SelectedScriptEntry = FindScriptEntryViewModel(entry.Guid);
            return;
        }

        SynchronizeSelectedVisibleScriptEntry(SelectedScriptEntry);
        OnPropertyChanged(nameof(HasSelectedScript));
        EditSelectedScriptCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Clearing the selection stores an empty last-used guid, so the restore that follows picks the
    /// getting-started script when one is available.
    /// </summary>
    private void OnCatalogScriptRemoved(object? sender, IScriptEntry entry)
    {
        if (SelectedScriptEntry?.Guid != entry.Guid)
        {
            return;
        }

        SelectedScriptEntry = null;
        TryRestoreSelectedScriptEntry();
    }

    /// <summary>
    /// Prefers an available entry and falls back to any entry the browser knows.
    /// </summary>
    private ScriptEntryViewModel? FindScriptEntryViewModel(string guid)
    {
        return AvailableScriptEntries.FirstOrDefault(scriptEntry => scriptEntry.Guid == guid)
               ?? Browser.FindScriptEntry(guid);
    }

    /// <summary>
    /// With candidateGuid set, restores only when that script is the target. For example, if the
    /// last used guid is "X", an added "Y" is ignored, while an added "X" is selected if it is
    /// available and has a view model.
    /// </summary>
    private void TryRestoreSelectedScriptEntry(string? candidateGuid = null)
    {
        if (SelectedScriptEntry is not null)
        {
            return;
        }

        var guidToRestore = string.IsNullOrWhiteSpace(_lastUsedScriptGuid)
            ? FindGettingStartedScriptGuid(candidateGuid)
            : _lastUsedScriptGuid;
        if (string.IsNullOrWhiteSpace(guidToRestore))
        {
            return;
        }

        if (candidateGuid is not null && !string.Equals(candidateGuid, guidToRestore))
        {
            return;
        }

        var scriptEntry = _scriptLibraryCatalog.Scripts.FirstOrDefault(script => script.Guid == guidToRestore);
        if (scriptEntry is not { IsAvailable: true })
        {
            return;
        }

        var scriptEntryViewModel = FindScriptEntryViewModel(scriptEntry.Guid);
        if (scriptEntryViewModel is null)
        {
            return;
        }

        SelectedScriptEntry = scriptEntryViewModel;
    }

    /// <summary>
    /// Limits the search to the candidate when one is given, so an unrelated catalog event cannot
    /// restore a different getting-started script.
    /// </summary>
    private string? FindGettingStartedScriptGuid(string? candidateGuid)
    {
        IEnumerable<IScriptEntry> scripts = _scriptLibraryCatalog.Scripts;
        if (candidateGuid is not null)
        {
            scripts = scripts.Where(script => script.Guid == candidateGuid);
        }

        return scripts.FirstOrDefault(_libraryService.IsGettingStartedScript)?.Guid;
    }

    /// <summary>
    /// Compares by guid so separate instances of the same script match; two nulls compare equal.
    /// </summary>
    private static bool AreSameScript(IScriptEntry? left, IScriptEntry? right)
        => string.Equals(left?.Guid, right?.Guid);

    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        if (_documentLease != null)
        {
            // The lease is disposed on the thread pool without being awaited, so Dispose returns
            // before that disposal finishes.
            _ = Task.Run(async () =>
            {
                await _documentLease.DisposeAsync();
            });
        }

        _scriptLibraryCatalog.ScriptAdded -= OnCatalogScriptAdded;
        _scriptLibraryCatalog.ScriptRemoved -= OnCatalogScriptRemoved;
        _scriptLibraryCatalog.ScriptUpdated -= OnCatalogScriptUpdated;
        _prompterContentController.ApiReady -= OnPrompterApiReady;
        AvailableScriptEntries.Dispose();
        Browser.Dispose();
        _isDisposed = true;
    }

    internal async Task PresentGettingStartedScriptAsync()
    {
        // Returns without change when no getting-started script is produced.
        var entry = await _libraryService.EnsureGettingStartedScriptAsync();
        if (entry is null)
        {
            return;
        }

        await _dispatcher.EnqueueAsync(() =>
        {
            // The entry is added to the catalog before PresentScript runs, because PresentScript
            // can only find view models built from catalog entries.
            _scriptLibraryCatalog.AddOrUpdate(entry);
            PresentScript(entry);
        });
    }

    /// <summary>
    /// Does nothing when no view model exists for the entry's guid. Otherwise setting
    /// SelectedScriptEntry persists the choice and queues the send.
    /// </summary>
    internal void PresentScript(IScriptEntry entry)
    {
        var scriptEntryViewModel = FindScriptEntryViewModel(entry.Guid);
        if (scriptEntryViewModel is null)
        {
            return;
        }

        SelectedScriptEntry = scriptEntryViewModel;
    }
}
