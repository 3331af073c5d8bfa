/*
 * Builds a SpeechModelViewModel for a device scope key. Each view model receives the same service
 * instances this factory holds, plus its own logger. The constructor only stores its eight
 * dependencies. Create passes seven of them and the key into the view model, then initializes it
 * before returning it.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.VoiceSync.Models;
using Obvoto.Prompter.VoiceSync.Speech;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// Production implementation of <see cref="ISpeechModelViewModelFactory"/>. Wires the
/// shared speech infrastructure (model provider, download service, notifications,
/// storage subscriber, dispatcher) into every freshly-created device-scoped
/// <see cref="SpeechModelViewModel"/>.
/// </summary>
internal class SpeechModelViewModelFactory : ISpeechModelViewModelFactory
{
    /// <summary>
    /// These service instances are shared by every view model this factory creates; none is created
    /// per call.
    /// </summary>
    private readonly ISpeechTranscriptionModelProvider _modelProvider;
    private readonly IModelDownloadService _downloadService;
    private readonly IModelDownloadNotifications _downloadNotifications;
    private readonly IVoiceSyncStorageChangeSubscriber _storageChangeSubscriber;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ISettingsService _settingsService;
    private readonly ILocalizationManager _localizationManager;
    private readonly ILoggerFactory _loggerFactory;

    public SpeechModelViewModelFactory(
        ISpeechTranscriptionModelProvider modelProvider,
        IModelDownloadService downloadService,
        IModelDownloadNotifications downloadNotifications,
        IVoiceSyncStorageChangeSubscriber storageChangeSubscriber,
        IDispatcherQueueWrapper dispatcher,
        ISettingsService settingsService,
        ILocalizationManager localizationManager,
        ILoggerFactory loggerFactory)
    {
        _modelProvider = modelProvider;
        _downloadService = downloadService;
        _downloadNotifications = downloadNotifications;
        _storageChangeSubscriber = storageChangeSubscriber;
        _dispatcher = dispatcher;
        _settingsService = settingsService;
        _localizationManager = localizationManager;
        _loggerFactory = loggerFactory;
    }

    public SpeechModelViewModel Create(string deviceScopeKey)
    {
        // The logger is created fresh on each call, while deviceScopeKey is passed through
        // unchanged, with no checks.
        var viewModel = new SpeechModelViewModel(
            _modelProvider,
            _downloadService,
            _downloadNotifications,
            _storageChangeSubscriber,
            _dispatcher,
            _settingsService,
            deviceScopeKey,
            _localizationManager,
            _loggerFactory.CreateLogger<SpeechModelViewModel>());
        // Initialize runs after construction and before return, so every instance Create hands out
        // has already been initialized.
        viewModel.Initialize();
        return viewModel;
    }
}
