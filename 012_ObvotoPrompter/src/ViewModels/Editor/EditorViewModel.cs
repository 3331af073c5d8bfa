/*
 * Keeps the editor's open document tabs and the current selection, restores the tabs saved in
 * settings on start, and writes their script GUIDs back after opening, saving and closing.
 * InitializeAsync must run after construction: it subscribes to the library's file-deleted and
 * file-changed events and then reloads the previous tabs. New and opened documents get the current
 * prompter list plus BackupRequest and ShortcutReceived handlers, and closing unhooks and disposes
 * them. External changes and deletions are handled on the dispatcher queue, through
 * DialogPresenter when it is set. Library browsing calls go to Browser and LibraryService.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Editor;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.Services.ScriptManagement;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.ViewModels.Editor.Documents;
using Obvoto.Prompter.ViewModels.ScriptLibrary;

namespace Obvoto.Prompter.ViewModels.Editor;

[WinRT.GeneratedBindableCustomProperty]
public partial class EditorViewModel : ObservableObject, IDisposable, IPrompterEditorHost
{
    readonly IDispatcherQueueWrapper dispatcherQueue;
    readonly ISettingsService settingsService;
    readonly ILogger<EditorViewModel> logger;
    readonly IDocumentViewModelFactory documentViewModelFactory;
    readonly IDocumentBackupService backupService;
    /// <summary>
    /// Bound to the catalog's AddOrUpdate at construction, so a duplicated script can be added and
    /// then looked up through Browser.
    /// </summary>
    readonly Action<IScriptEntry> _addOrUpdateScriptLibraryEntry;
    /// <summary>
    /// Latest prompter list; it starts empty and is handed to every document created later, so new
    /// tabs see the same prompters as tabs already open.
    /// </summary>
    IReadOnlyList<BasePrompterViewModel> _registeredPrompterViewModels = [];
    /// <summary>
    /// Set only by Dispose; most public operations then throw ObjectDisposedException, while the
    /// close paths return silently.
    /// </summary>
    bool _disposed;

    internal ObservableCollection<DocumentViewModel> OpenDocuments { get; }
    public ScriptLibraryBrowserState Browser { get; }

    [ObservableProperty]
    internal partial DocumentViewModel? SelectedDocument { get; set; }

    public IPrompterScriptLibraryService LibraryService { get; }

    /// <summary>
    /// Optional; when null no dialogs appear: unnamed drafts cannot be saved, closing skips the
    /// unsaved-changes prompt, and deletions raise ScriptFileDeletedWhileOpen instead.
    /// </summary>
    internal IEditorDialogPresenter? DialogPresenter { get; set; }

    internal event EventHandler<DocumentViewModel>? DocumentOpened;
    internal event EventHandler<DocumentViewModel>? DocumentClosed;
    /// <summary>
    /// Raised only when DialogPresenter is null at the time the queued deletion handler runs,
    /// leaving the reaction to the subscriber.
    /// </summary>
    internal event EventHandler<DocumentViewModel>? ScriptFileDeletedWhileOpen;

    public EditorViewModel(
        IDispatcherQueueWrapper dispatcherQueue,
        IPrompterScriptLibraryService libraryService,
        IScriptLibraryCatalog scriptLibraryCatalog,
        ISettingsService settingsService,
        ILogger<EditorViewModel> logger,
        IDocumentViewModelFactory documentViewModelFactory,
        IDocumentBackupService backupService)
    {
        this.dispatcherQueue = dispatcherQueue;
        this.settingsService = settingsService;
        this.logger = logger;
        this.documentViewModelFactory = documentViewModelFactory;
        this.backupService = backupService;
        _addOrUpdateScriptLibraryEntry = scriptLibraryCatalog.AddOrUpdate;
        OpenDocuments = [];
        Browser = new ScriptLibraryBrowserState(scriptLibraryCatalog.ScriptEntries, true);
        LibraryService = libraryService;
    }

    /// <summary>
    /// Library events are hooked before the tabs are restored, so documents added during the
    /// restore are already found by the change and delete handlers.
    /// </summary>
    public async Task InitializeAsync()
    {
        LibraryService.ScriptFileDeleted += OnOpenScriptFileDeleted;
        LibraryService.ScriptFileChanged += OnOpenScriptFileChanged;

        await LoadLastOpenedDocuments();
    }

    /// <summary>
    /// The list is stored for documents opened later and also pushed to every tab already open.
    /// </summary>
    internal void NotifyAvailablePrompters(IReadOnlyList<BasePrompterViewModel> prompterViewModel)
    {
        _registeredPrompterViewModels = prompterViewModel;
        foreach (var document in OpenDocuments)
        {
            document.NotifyAvailablePrompters(prompterViewModel);
        }
    }

    /// <summary>
    /// Restores tabs in the saved order, skipping GUIDs with no library entry, a non-Ok status or a
    /// failed load; an exception for one GUID is logged and the loop continues. No tab is selected
    /// here and the GUID list is not rewritten.
    /// </summary>
    async Task LoadLastOpenedDocuments()
    {
        var guids = settingsService.Get<IList<string>>(Settings.OpenScriptGuids);
        if (guids.Count == 0)
        {
            return;
        }

        foreach (var guid in guids)
        {
            try
            {
                var entry = LibraryService.Scripts.FirstOrDefault(s => s.Guid == guid);
                if (entry is null || entry.Status is not ScriptFileStatus.Ok)
                {
                    continue;
                }

                var vm = await CreateDocumentFromEntryAsync(entry);
                if (vm is null)
                {
                    continue;
                }
                vm.NotifyAvailablePrompters(_registeredPrompterViewModels);
                vm.BackupRequest += OnBackupRequest;
                vm.ShortcutReceived += OnShortcutReceived;
                OpenDocuments.Add(vm);

                DocumentOpened?.Invoke(this, vm);
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, "Failed to restore script {Guid}", guid);
            }
        }
    }

    /// <summary>
    /// A dirty document gets a backup written; a clean one has its backup deleted, keyed by the
    /// script GUID, which Guid.Parse requires to be a valid GUID string.
    /// </summary>
    async Task OnBackupRequest(object sender, EventArgs e)
    {
        if (sender is not DocumentViewModel documentViewModel)
        {
            return;
        }

        if (documentViewModel.Document.IsDirty)
        {
            await backupService.CreateBackupAsync(documentViewModel.Document);
        }
        else
        {
            backupService.Delete(Guid.Parse(documentViewModel.ScriptEntry.Guid));
        }
    }

    /// <summary>
    /// The shortcut is acted on inside the dispatcher queue; CloseTab closes the document that sent
    /// it, with the same prompts as a normal close, and unlisted shortcuts do nothing.
    /// </summary>
    async Task OnShortcutReceived(object sender, ShortcutNotification e)
    {
        if (sender is not DocumentViewModel document)
        {
            return;
        }

        await dispatcherQueue.EnqueueAsync(async () =>
        {
            switch (e.Shortcut)
            {
                case EditorShortcut.NextTab:
                    CycleSelectedDocument(1);
                    break;
                case EditorShortcut.CloseTab:
                    await CloseDocumentWithDraftSaveAsync(document);
                    break;
                case EditorShortcut.PreviousTab:
                    CycleSelectedDocument(-1);
                    break;
                case EditorShortcut.NewTab:
                    await CreateDocument();
                    break;
            }
        }, DispatcherQueuePriority.Normal);
    }

    /// <summary>
    /// Goes through OpenDocument, so a script already open in a tab is just selected.
    /// </summary>
    internal async Task OpenRecentScriptAsync(IScriptEntry scriptEntry)
    {
        await OpenDocument(scriptEntry.Guid);
    }

    internal void SelectAllScriptLibraryItems()
    {
        // Filter index 0 is the one used to show all library items.
        Browser.ScriptLibraryFilterIndex = 0;
    }

    internal void SelectFavoriteScriptLibraryItems()
    {
        // Filter index 1 is the one used to show only favorites.
        Browser.ScriptLibraryFilterIndex = 1;
    }

    internal void SortScriptLibraryBy(ScriptLibrarySortField field)
    {
        Browser.ToggleSort(field);
    }

    internal void SetScriptLibrarySort(ScriptLibrarySortField field, bool descending)
    {
        Browser.SetSort(field, descending);
    }

    internal void ToggleScriptLibrarySortDirection()
    {
        // Keeps the current sort field and flips only its direction.
        Browser.SetSort(Browser.SelectedScriptLibrarySortField, !Browser.ScriptLibrarySortDescending);
    }

    internal void ResetScriptLibrarySorting()
    {
        Browser.ResetSorting();
    }

    internal void ToggleScriptFavorite(ScriptEntryViewModel item)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        // Sets the favorite flag to the opposite of what the item view model currently shows.
        LibraryService.UpdateFavorite(item.ScriptEntry, !item.IsFavorite);
    }

    internal async Task RenameScript(ScriptEntryViewModel item, string friendlyName)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        // Blank or whitespace names are ignored; others are trimmed first, so "  Intro " becomes
        // "Intro".
        if (string.IsNullOrWhiteSpace(friendlyName))
        {
            return;
        }

        await LibraryService.RenameScript(item.ScriptEntry, friendlyName.Trim());
    }

    internal async Task<ScriptEntryViewModel?> DuplicateScriptAsync(ScriptEntryViewModel item)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        // A null entry or a non-Ok status ends here with null; otherwise the copy is added to the
        // catalog before Browser is asked for its visible entry.
        var (duplicatedEntry, status) = await LibraryService.DuplicateScriptAsync(item.ScriptEntry);
        if (duplicatedEntry is null || status is not ScriptFileStatus.Ok)
        {
            return null;
        }

        _addOrUpdateScriptLibraryEntry(duplicatedEntry);
        return Browser.FindVisibleScriptEntry(duplicatedEntry.Guid);
    }

    internal async Task DeleteScriptAsync(ScriptEntryViewModel item)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        // The matches are copied with ToList because CloseDocumentAsync removes from
        // OpenDocuments, and changing the collection while enumerating it would throw.
        var matchingDocuments = OpenDocuments
            .Where(document => document.ScriptEntry?.Guid == item.Guid)
            .ToList();

        foreach (var documentViewModel in matchingDocuments)
        {
            await CloseDocumentAsync(documentViewModel);
        }

        // Tabs for the script are closed first; deleteFile: true also removes the file, unlike
        // RemoveScriptAsync.
        await LibraryService.RemoveScript(item.ScriptEntry, deleteFile: true);
    }

    internal async Task RemoveScriptAsync(ScriptEntryViewModel item)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        var matchingDocuments = OpenDocuments
            .Where(document => document.ScriptEntry?.Guid == item.Guid)
            .ToList();

        foreach (var documentViewModel in matchingDocuments)
        {
            await CloseDocumentAsync(documentViewModel);
        }

        // Same as DeleteScriptAsync, but deleteFile: false leaves the file on disk.
        await LibraryService.RemoveScript(item.ScriptEntry, deleteFile: false);
    }

    /// <summary>
    /// The RelayCommand attribute generates a bindable command that calls this method.
    /// </summary>
    [RelayCommand]
    internal async Task CreateDocument()
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        // Handlers and prompters are attached before the tab is added, and setting
        // SelectedDocument triggers the focus request in OnSelectedDocumentChanged.
        var documentViewModel = await documentViewModelFactory.CreateNew();
        documentViewModel.BackupRequest += OnBackupRequest;
        documentViewModel.ShortcutReceived += OnShortcutReceived;

        documentViewModel.NotifyAvailablePrompters(_registeredPrompterViewModels);

        OpenDocuments.Add(documentViewModel);
        SelectedDocument = documentViewModel;
        PersistOpenGuids();

        DocumentOpened?.Invoke(this, documentViewModel);
    }

    /// <summary>
    /// The interface methods forward to the internal ones so both paths share the disposal checks
    /// and tab wiring.
    /// </summary>
    Task IPrompterEditorHost.CreateDocument() => CreateDocument();

    Task IPrompterEditorHost.OpenDocument(string scriptGuid) => OpenDocument(scriptGuid);

    internal async Task OpenDocument(string scriptGuid)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        // Check if already open
        var existing = OpenDocuments.FirstOrDefault(d => d.ScriptEntry?.Guid == scriptGuid);
        // An existing tab for the GUID is reused, so one script never gets a second tab.
        if (existing is not null)
        {
            SelectedDocument = existing;
            return;
        }

        var entry = LibraryService.Scripts.FirstOrDefault(s => s.Guid == scriptGuid);

        if (entry is null)
        {
            logger.LogError("Script with GUID '{Guid}' not found in library", scriptGuid);
            return;
        }

        if (entry.Status is not ScriptFileStatus.Ok)
        {
            logger.LogWarning("Script '{Name}' cannot be opened, its file is {Status}", entry.FriendlyName, entry.Status);
            return;
        }

        var vm = await CreateDocumentFromEntryAsync(entry);
        if (vm is null)
        {
            return;
        }

        vm.BackupRequest += OnBackupRequest;
        vm.ShortcutReceived += OnShortcutReceived;

        vm.NotifyAvailablePrompters(_registeredPrompterViewModels);
        OpenDocuments.Add(vm);
        SelectedDocument = vm;
        PersistOpenGuids();
        DocumentOpened?.Invoke(this, vm);
    }

    /// <summary>
    /// If the loaded document's status is not Ok, it is disposed, the library entry's status is
    /// refreshed and null is returned, so callers simply skip it.
    /// </summary>
    async Task<DocumentViewModel?> CreateDocumentFromEntryAsync(IScriptEntry entry)
    {
        var vm = await documentViewModelFactory.CreateFromEntryAsync(entry);

        if (vm.Document.Status is not ScriptFileStatus.Ok)
        {
            logger.LogWarning("Script '{Name}' could not be loaded: {Status}", entry.FriendlyName, vm.Document.Status);
            await vm.DisposeAsync();
            LibraryService.RefreshScriptStatus(entry);
            return null;
        }

        return vm;
    }

    internal async Task<ScriptFileStatus> RelinkScriptAsync(ScriptEntryViewModel item, string filePath)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        return await LibraryService.RelinkScriptFileAsync(item.ScriptEntry, filePath);
    }

    /// <summary>
    /// Order: unhook handlers, remove the tab (which picks the next selection and persists the GUID
    /// list), dispose, then raise DocumentClosed. No save or backup cleanup happens here.
    /// </summary>
    internal async Task CloseDocumentAsync(DocumentViewModel documentViewModel)
    {
        if (_disposed)
        {
            return;
        }

        documentViewModel.BackupRequest -= OnBackupRequest;
        documentViewModel.ShortcutReceived -= OnShortcutReceived;

        RemoveOpenDocument(documentViewModel);
        await documentViewModel.DisposeAsync();

        DocumentClosed?.Invoke(this, documentViewModel);
    }

    internal async Task SaveDocumentAsync(DocumentViewModel document)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        // Only a dirty, unnamed draft needs a name; a missing presenter or a blank answer leaves
        // the document unsaved.
        if (document.IsDraft && document.IsDirty && !document.ScriptEntry.IsNamed)
        {
            if (DialogPresenter is null)
            {
                logger.LogWarning("Cannot save draft document without a name because DialogPresenter is not set");
                return;
            }

            var name = await DialogPresenter.RequestDraftNameAsync(document.ScriptEntry.FileName);

            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            await document.RenameAsync(name);
        }

        await document.Save(false);
        // The GUID list is written again after saving, since a named draft's entry may differ from
        // before.
        PersistOpenGuids();
    }

    internal async Task CloseDocumentWithDraftSaveAsync(DocumentViewModel document)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        // Non-draft dirty documents ask first: Save falls through to save and close, Cancel leaves
        // the tab open, and Discard closes without saving and deletes the backup. Drafts and clean
        // documents skip the dialog.
        if (!document.IsDraft && document.IsDirty && DialogPresenter is not null)
        {
            var choice = await DialogPresenter.ShowUnsavedChangesDialogAsync(document.ScriptEntry.FileName);

            switch (choice)
            {
                case UnsavedChangesAction.Save:
                    break;
                case UnsavedChangesAction.Cancel:
                    return;
                case UnsavedChangesAction.Discard:
                    await CloseDocumentAsync(document);
                    backupService.Delete(Guid.Parse(document.ScriptEntry.Guid));
                    return;
            }
        }

        await SaveDocumentAsync(document);
        await CloseDocumentAsync(document);

        // The entry is read after the close, and its backup is deleted whether or not the save
        // wrote anything.
        var entry = document.ScriptEntry;
        backupService.Delete(Guid.Parse(entry.Guid));

        // Draft entries are dropped from the library after closing, with deleteFile: false so the
        // file stays.
        if (document.IsDraft)
        {
            await LibraryService.RemoveScript(entry, deleteFile: false);
        }
    }

    /// <summary>
    /// Writes the GUIDs of all open tabs that have a script entry, in tab order; failures are only
    /// logged, so the close and dispose paths keep going.
    /// </summary>
    void PersistOpenGuids()
    {
        try
        {
            var guids = OpenDocuments
                .Select(doc => doc.ScriptEntry)
                .WhereNotNull()
                .Select(entry => entry.Guid)
                .ToList();

            settingsService.Set<IList<string>>(Settings.OpenScriptGuids, guids);
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Failed to persist open script GUIDs");
        }
    }

    void RemoveOpenDocument(DocumentViewModel document)
    {
        // True when nothing was selected before the removal; in that case the selection is set
        // back to null once the tab is gone.
        var wasSelectedBefore = SelectedDocument is null;
        SelectTabAfterDocumentRemoval(document);
        OpenDocuments.Remove(document);

        if (wasSelectedBefore)
        {
            SelectedDocument = null;
        }

        PersistOpenGuids();

        var selectedAfterRemoval = SelectedDocument;
        if (selectedAfterRemoval is not null)
        {
            // Focus on the tab that is now selected is requested through the dispatcher queue
            // rather than in the removal itself.
            dispatcherQueue.TryEnqueue(() => selectedAfterRemoval.RequestFocus());
        }
    }

    /// <summary>
    /// Acts only when the removed tab is selected and runs before the removal, so indices refer to
    /// the old list. With tabs A, B, C, removing B (index 1) selects C; removing C (index 2) finds
    /// nothing at 3 and selects B; removing the only tab selects null.
    /// </summary>
    void SelectTabAfterDocumentRemoval(DocumentViewModel document)
    {
        if (!ReferenceEquals(SelectedDocument, document))
        {
            return;
        }

        var removedIndex = OpenDocuments.IndexOf(document);
        SelectedDocument = OpenDocuments.ElementAtOrDefault(removedIndex + 1)
            ?? OpenDocuments.ElementAtOrDefault(removedIndex - 1);
    }

    /// <summary>
    /// The tab lookup runs where the event is raised; the dialog or the ScriptFileDeletedWhileOpen
    /// event is queued on the dispatcher.
    /// </summary>
    void OnOpenScriptFileDeleted(object? sender, IScriptEntry entry)
    {
        var document = OpenDocuments.FirstOrDefault(d => d.ScriptEntry?.Guid == entry.Guid);
        if (document is null)
        {
            return;
        }

        dispatcherQueue.TryEnqueue(async () =>
        {
            if (DialogPresenter is not null)
            {
                await HandleDeletedScriptWhileOpenAsync(document);
            }
            else
            {
                ScriptFileDeletedWhileOpen?.Invoke(this, document);
            }
        });
    }

    /// <summary>
    /// With no open tab, the library reloads the document if it holds it. The selected tab gets a
    /// dialog when a presenter exists; otherwise a clean tab reloads silently and a dirty one is
    /// flagged, and OnSelectedDocumentChanged turns the flag into a prompt later.
    /// </summary>
    void OnOpenScriptFileChanged(object? sender, IScriptEntry entry)
    {
        var document = OpenDocuments.FirstOrDefault(d => d.ScriptEntry?.Guid == entry.Guid);

        dispatcherQueue.TryEnqueue(async () =>
        {
            if (document is null)
            {
                await LibraryService.ReloadDocumentIfLoadedAsync(entry);
                return;
            }

            if (DialogPresenter is not null && ReferenceEquals(SelectedDocument, document))
            {
                await PromptExternalChangeAsync(document);
            }
            else if (!document.IsDirty)
            {
                await document.ReloadFromDiskAsync();
            }
            else
            {
                document.ShowNewContentNotification = true;
            }
        });
    }

    /// <summary>
    /// Choices other than CloseTab and SaveToLibrary leave the tab open and unchanged.
    /// </summary>
    async Task HandleDeletedScriptWhileOpenAsync(DocumentViewModel document)
    {
        if (DialogPresenter is null)
        {
            return;
        }

        var choice = await DialogPresenter.ShowDeletedScriptDialogAsync(document.ScriptEntry.FileName);

        switch (choice)
        {
            case DeletedScriptAction.CloseTab:
                await HandleDeletedScript_CloseAsync(document);
                break;
            case DeletedScriptAction.SaveToLibrary:
                await HandleDeletedScript_SaveCopyToLibraryAsync(document);
                break;
        }
    }

    /// <summary>
    /// LoadFromDisk replaces the editor text; KeepEditorContent and any other choice keep the
    /// current content.
    /// </summary>
    async Task PromptExternalChangeAsync(DocumentViewModel document)
    {
        if (DialogPresenter is null)
        {
            return;
        }

        var choice = await DialogPresenter.ShowExternalChangeDialogAsync(document.ScriptEntry.FileName);

        switch (choice)
        {
            case ExternalChangeAction.LoadFromDisk:
                await HandleExternalChange_LoadFromDiskAsync(document);
                break;
            case ExternalChangeAction.KeepEditorContent:
                HandleExternalChange_KeepEditorContent(document);
                break;
        }
    }

    /// <summary>
    /// Takes the same steps as CloseDocumentAsync, leaving any backup in place.
    /// </summary>
    internal async Task HandleDeletedScript_CloseAsync(DocumentViewModel document)
    {
        if (_disposed)
        {
            return;
        }

        document.BackupRequest -= OnBackupRequest;
        document.ShortcutReceived -= OnShortcutReceived;
        RemoveOpenDocument(document);
        await document.DisposeAsync();
        DocumentClosed?.Invoke(this, document);
    }

    internal async Task HandleDeletedScript_SaveCopyToLibraryAsync(DocumentViewModel document)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        // Recovery runs first, and then the open GUID list is written from the document's entry as
        // it now stands.
        await document.RecoverToLibraryAsync();
        PersistOpenGuids();
    }

    /// <summary>
    /// Keeping the editor content needs no action; the flag is cleared by the caller in
    /// OnSelectedDocumentChanged.
    /// </summary>
    internal void HandleExternalChange_KeepEditorContent(DocumentViewModel document)
    {
    }

    internal async Task HandleExternalChange_LoadFromDiskAsync(DocumentViewModel document)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        await document.ReloadFromDiskAsync();
    }

    /// <summary>
    /// Runs once: later calls return at once. The tab list is written before the tabs are cleared,
    /// so the next start can restore them; each document is disposed synchronously and
    /// DocumentClosed is raised for it.
    /// </summary>
    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        _disposed = true;

        LibraryService.ScriptFileDeleted -= OnOpenScriptFileDeleted;
        LibraryService.ScriptFileChanged -= OnOpenScriptFileChanged;

        PersistOpenGuids();
        Browser.Dispose();

        foreach (var document in OpenDocuments)
        {
            document.BackupRequest -= OnBackupRequest;
            document.ShortcutReceived -= OnShortcutReceived;
            document.Dispose();
            DocumentClosed?.Invoke(this, document);
        }

        OpenDocuments.Clear();
    }

    internal Task SwitchToPreviousDocumentAsync()
    {
        CycleSelectedDocument(-1);
        return Task.CompletedTask;
    }

    internal Task SwitchToNextDocumentAsync()
    {
        CycleSelectedDocument(1);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Cycles through Count + 1 states, where state 0 means no selection and state i means index i
    /// - 1. With 3 tabs and index 2 selected, direction 1 gives (2+1+1+4) % 4 = 0, so nothing is
    /// selected; from none, direction -1 gives (-1+1-1+4) % 4 = 3, so index 2. Adding states keeps
    /// the modulo operand positive for directions of ±1.
    /// </summary>
    internal void CycleSelectedDocument(int direction)
    {
        if (OpenDocuments.Count == 0)
        {
            SelectedDocument = null;
            return;
        }

        var selectedIndex = SelectedDocument is null
            ? -1
            : OpenDocuments.IndexOf(SelectedDocument);
        var states = OpenDocuments.Count + 1;
        var nextState = (selectedIndex + 1 + direction + states) % states;
        var nextIndex = nextState - 1;

        SelectedDocument = nextIndex < 0
            ? null
            : OpenDocuments[nextIndex];
    }

    /// <summary>
    /// Called by the generated setter after SelectedDocument changes. The new tab is focused, and
    /// if an external change is pending and a presenter exists, the dialog is queued; the flag is
    /// cleared after the dialog whatever the choice.
    /// </summary>
    partial void OnSelectedDocumentChanged(DocumentViewModel? value)
    {
        value?.RequestFocus();

        if (value is null)
        {
            return;
        }

        if (value is not { ShowNewContentNotification: true })
        {
            return;
        }

        if (DialogPresenter is null)
        {
            return;
        }

        _ = dispatcherQueue.EnqueueAsync(async () =>
        {
            await PromptExternalChangeAsync(value);
            value.ShowNewContentNotification = false;
        }, DispatcherQueuePriority.Normal);
    }
}
