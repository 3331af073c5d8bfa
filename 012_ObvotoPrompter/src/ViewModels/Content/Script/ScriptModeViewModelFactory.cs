/*
 * Builds a ScriptModeViewModel on demand, pairing the services injected once into this factory
 * with the per-call controller, device scope key, prompter type and optional prompter model.
 * Create returns a new view model on each call. Every instance it builds receives the same service
 * objects held in the fields, so those services are shared across all script-mode view models this
 * factory produces.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.Services.ScriptManagement;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Obvoto.Prompter.ViewModels.ScriptLibrary;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Script;

/// <summary>
/// Implements IScriptModeViewModelFactory, so callers can get a view model by supplying only the
/// values that differ per prompter.
/// </summary>
internal class ScriptModeViewModelFactory : IScriptModeViewModelFactory
{
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly IPrompterScriptLibraryService _scriptLibraryService;
    private readonly IScriptLibraryCatalog _scriptLibraryCatalog;
    private readonly IPrompterEditorLauncher _prompterEditorLauncher;
    private readonly ISettingsService _settingsService;
    private readonly IDebouncerFactory _debouncerFactory;
    private readonly IVoiceSyncViewModelFactory _voiceSyncViewModelFactory;
    private readonly ILocalizationManager _localizationManager;
    private readonly ILoggerFactory _loggerFactory;

    public ScriptModeViewModelFactory(
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        IPrompterScriptLibraryService scriptLibraryService,
        IScriptLibraryCatalog scriptLibraryCatalog,
        IPrompterEditorLauncher prompterEditorLauncher,
        ISettingsService settingsService,
        IDebouncerFactory debouncerFactory,
        IVoiceSyncViewModelFactory voiceSyncViewModelFactory,
        ILocalizationManager localizationManager,
        ILoggerFactory loggerFactory)
    {
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        _scriptLibraryService = scriptLibraryService;
        _scriptLibraryCatalog = scriptLibraryCatalog;
        _prompterEditorLauncher = prompterEditorLauncher;
        _settingsService = settingsService;
        _debouncerFactory = debouncerFactory;
        _voiceSyncViewModelFactory = voiceSyncViewModelFactory;
        _localizationManager = localizationManager;
        _loggerFactory = loggerFactory;
    }

    /// <summary>
    /// The device scope key, prompter type and prompter model come from the caller, and
    /// prompterModel may be null. Argument order must match the ScriptModeViewModel constructor,
    /// which takes the controller first and the services around the per-call values.
    /// </summary>
    public ScriptModeViewModel Create(PrompterContentController prompterContentController, string deviceScopeKey, PrompterType prompterType, PROMPTER_DEVICE_TYPE? prompterModel)
        => new(
            prompterContentController,
            _dispatcherQueueWrapper,
            _scriptLibraryService,
            _scriptLibraryCatalog,
            _prompterEditorLauncher,
            _settingsService,
            deviceScopeKey,
            prompterType,
            prompterModel,
            _debouncerFactory,
            _voiceSyncViewModelFactory,
            _localizationManager,
            _loggerFactory);
}
