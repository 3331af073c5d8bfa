using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Datatypes.Delegates;
using Obvoto.Prompter.Editor;
using Obvoto.Prompter.Models.Scripts;
using Obvoto.Prompter.Services.ScriptManagement;
using Obvoto.Prompter.ViewModels.Devices;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Editor.Documents;

/// <summary>
/// One open script tab of the editor. It holds the document open for as long as the tab lives,
/// loads its content into the editor page once the page reports ready, and takes the edits the
/// page sends back: patches update the document (and ask for a backup), saves write it to disk,
/// and "present" puts the script on the chosen prompter.
/// </summary>
internal sealed partial class DocumentViewModel : ObservableObject, IDisposable, IAsyncDisposable
{
    private readonly IScriptDocumentLease _lease;
    private readonly IPrompterScriptLibraryService _libraryService;
    private readonly ILocalizationManager _localization;
    private readonly ILogger _logger;
    private IReadOnlyList<BasePrompterViewModel> _prompters = [];
    private bool _isEditorReady;
    private bool _disposed;

    public DocumentViewModel(IScriptDocumentLease lease, IPrompterScriptLibraryService libraryService, ILocalizationManager localization, ILogger logger)
    {
        _lease = lease;
        _libraryService = libraryService;
        _localization = localization;
        _logger = logger;
        PrompterDocumentController = new PrompterDocumentController(logger);
        PrompterDocumentController.Ready += OnEditorReady;
        PrompterDocumentController.ContentPatched += OnContentPatched;
        PrompterDocumentController.Autosaved += OnAutosaved;
        PrompterDocumentController.Saved += OnSaved;
        PrompterDocumentController.PresentReceived += OnPresentReceived;
        PrompterDocumentController.ShortcutReceived += OnShortcutReceived;
        Document.StatusChanged += OnDocumentStatusChanged;
    }

    /// <summary>Raised after each edit, so the host can back up (or drop the backup of) the document.</summary>
    internal event AsyncEventHandler<EventArgs>? BackupRequest;

    /// <summary>Editor shortcuts that act on the tabs (next, previous, close, new).</summary>
    internal event AsyncEventHandler<ShortcutNotification>? ShortcutReceived;

    /// <summary>Raised once the document's content is in the editor.</summary>
    internal event EventHandler? ContentLoaded;

    internal event EventHandler? FocusRequested;

    internal IScriptDocument Document => _lease.Document;

    internal IScriptEntry ScriptEntry => Document.Entry;

    internal PrompterDocumentController PrompterDocumentController { get; }

    public string Title => ScriptEntry.FriendlyName;

    public bool IsDirty => Document.IsDirty;

    public bool IsDraft => Document.IsDraft;

    /// <summary>Shown when the file changed on disk while the tab held unsaved edits.</summary>
    [ObservableProperty]
    public partial bool ShowNewContentNotification { get; set; }

    /// <summary>
    /// Puts the document's content into the editor, now if the page is ready, else when it
    /// reports ready.
    /// </summary>
    internal void Load()
    {
        if (_isEditorReady)
        {
            _ = LoadIntoEditorAsync();
        }
    }

    internal void RequestFocus() => FocusRequested?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// Keeps the list of prompters the editor offers to present on, and hands it to the page.
    /// </summary>
    internal void NotifyAvailablePrompters(IReadOnlyList<BasePrompterViewModel> prompters)
    {
        _prompters = prompters;
        if (_isEditorReady)
        {
            _ = SendDevicesAsync();
        }
    }

    internal async Task Save(bool createIfMissing)
    {
        var status = await Document.SaveAsync(createIfMissing);
        if (status is not ScriptFileStatus.Ok)
        {
            _logger.LogWarning("Saving script {Guid} failed: {Status}", ScriptEntry.Guid, status);
        }
        NotifyStateChanged();
        await RequestBackupAsync();
    }

    internal async Task RenameAsync(string friendlyName)
    {
        var status = await _libraryService.RenameScript(ScriptEntry, friendlyName);
        if (status is not ScriptFileStatus.Ok)
        {
            _logger.LogWarning("Renaming script {Guid} failed: {Status}", ScriptEntry.Guid, status);
        }
        OnPropertyChanged(nameof(Title));
    }

    /// <summary>
    /// Replaces the editor's content with the file on disk, dropping unsaved edits.
    /// </summary>
    internal async Task ReloadFromDiskAsync()
    {
        await Document.ReloadAsync();
        ShowNewContentNotification = false;
        NotifyStateChanged();
        await LoadIntoEditorAsync();
    }

    /// <summary>
    /// Saves a document whose file was deleted as a new file in the library.
    /// </summary>
    internal async Task RecoverToLibraryAsync()
    {
        await _libraryService.RecoverToLibraryAsync(Document);
        await Save(true);
        OnPropertyChanged(nameof(Title));
    }

    private async void OnEditorReady(object? sender, EventArgs e)
    {
        _isEditorReady = true;
        try
        {
            await PrompterDocumentController.SetValue(EditorContentCommand.Strings, LocalizedPrompterEditorString.Create(_localization));
            await SendDevicesAsync();
            await LoadIntoEditorAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Loading script {Guid} into the editor failed", ScriptEntry.Guid);
        }
    }

    private async Task LoadIntoEditorAsync()
    {
        if (_disposed || !Document.IsLoaded)
        {
            return;
        }
        await PrompterDocumentController.SetValue<string, EditorLoadMarkdownOptions, string>(
            EditorContentCommand.LoadMarkdown, Document.Content, new EditorLoadMarkdownOptions());
        ContentLoaded?.Invoke(this, EventArgs.Empty);
    }

    private Task SendDevicesAsync() =>
        PrompterDocumentController.SetValue(EditorContentCommand.Devices, _prompters.Select(p => new Device(p.SerialNumber, p.Name)).ToArray());

    private async void OnContentPatched(object? sender, ContentPatchNotification e) => await UpdateContentAsync(e.Content);

    private async void OnAutosaved(object? sender, ContentAutosavedNotification e)
    {
        await UpdateContentAsync(e.Content);
        // Autosave never creates a file that is missing; a draft stays a draft.
        if (!IsDraft)
        {
            await Save(false);
        }
    }

    private async void OnSaved(object? sender, ContentSavedNotification e)
    {
        await UpdateContentAsync(e.Content);
        await Save(false);
    }

    private async Task UpdateContentAsync(string content)
    {
        try
        {
            await Document.UpdateContent(content);
            NotifyStateChanged();
            await RequestBackupAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Updating script {Guid} from the editor failed", ScriptEntry.Guid);
        }
    }

    private void OnPresentReceived(object? sender, PresentNotification e)
    {
        var prompter = _prompters.FirstOrDefault(p => p.SerialNumber == e.DeviceId);
        if (prompter is null)
        {
            _logger.LogWarning("Present requested on unknown prompter {DeviceId}", e.DeviceId);
            return;
        }
        prompter.PresentScript(ScriptEntry);
    }

    private async void OnShortcutReceived(object? sender, ShortcutNotification e)
    {
        if (ShortcutReceived is { } handler)
        {
            await handler(this, e);
        }
    }

    private void OnDocumentStatusChanged(object? sender, EventArgs e) => NotifyStateChanged();

    private async Task RequestBackupAsync()
    {
        if (BackupRequest is { } handler)
        {
            await handler(this, EventArgs.Empty);
        }
    }

    private void NotifyStateChanged()
    {
        OnPropertyChanged(nameof(IsDirty));
        OnPropertyChanged(nameof(IsDraft));
        OnPropertyChanged(nameof(Title));
    }

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }
        _disposed = true;
        Unsubscribe();
        PrompterDocumentController.Dispose();
        // The lease is released without waiting; the document drops its content once no tab holds it.
        _ = _lease.DisposeAsync().AsTask();
    }

    public async ValueTask DisposeAsync()
    {
        if (_disposed)
        {
            return;
        }
        _disposed = true;
        Unsubscribe();
        PrompterDocumentController.Dispose();
        await _lease.DisposeAsync();
    }

    private void Unsubscribe()
    {
        PrompterDocumentController.Ready -= OnEditorReady;
        PrompterDocumentController.ContentPatched -= OnContentPatched;
        PrompterDocumentController.Autosaved -= OnAutosaved;
        PrompterDocumentController.Saved -= OnSaved;
        PrompterDocumentController.PresentReceived -= OnPresentReceived;
        PrompterDocumentController.ShortcutReceived -= OnShortcutReceived;
        Document.StatusChanged -= OnDocumentStatusChanged;
    }
}
