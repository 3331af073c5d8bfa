using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.Services.ScriptManagement;
using Obvoto.Prompter.ViewModels.Editor.Documents;
using Obvoto.Prompter.ViewModels.ScriptLibrary;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Editor;

/// <summary>
/// Primitive that resolves constructor dependencies on behalf of the factory.
/// </summary>
/// <param name="dispatcherQueue">The dispatcher queue abstraction.</param>
/// <param name="libraryService">The prompter script library service.</param>
/// <param name="scriptCatalog">The script library catalog.</param>
/// <param name="settingsService">The settings service.</param>
/// <param name="logger">The logger for the editor view model.</param>
/// <param name="documentViewModelFactory">The document view model factory.</param>
/// <param name="backupService">The document backup service.</param>
internal class EditorFactory(
    IDispatcherQueueWrapper dispatcherQueue,
    IPrompterScriptLibraryService libraryService,
    IScriptLibraryCatalog scriptCatalog,
    ISettingsService settingsService,
    ILogger<EditorViewModel> logger,
    IDocumentViewModelFactory documentViewModelFactory,
    IDocumentBackupService backupService) : IEditorFactory
{
    private readonly IDispatcherQueueWrapper _dispatcherQueue = dispatcherQueue;
    private readonly IPrompterScriptLibraryService _libraryService = libraryService;
    private readonly IScriptLibraryCatalog _scriptCatalog = scriptCatalog;
    private readonly ISettingsService _settingsService = settingsService;
    private readonly ILogger<EditorViewModel> _logger = logger;
    private readonly IDocumentViewModelFactory _documentViewModelFactory = documentViewModelFactory;
    private readonly IDocumentBackupService _backupService = backupService;

    /// <summary>
    /// Creates the editor view model asynchronously.
    /// </summary>
    /// <returns>The initialized editor view model.</returns>
    public async Task<EditorViewModel> CreateEditorViewModel()
    {
        // Backup is initialized first and the library second; the editor is built only after both
        // have finished.
        await _backupService.InitializeAsync();
        await _libraryService.InitializeAsync();

        var editor = new EditorViewModel(
            _dispatcherQueue,
            _libraryService,
            _scriptCatalog,
            _settingsService,
            _logger,
            _documentViewModelFactory,
            _backupService);

        // The editor is returned only after its own initialization, so callers never receive one
        // that is half set up. An exception from any step propagates out and no editor is
        // returned.
        await editor.InitializeAsync();

        return editor;
    }
}
