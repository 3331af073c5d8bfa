/*
 * Builds MicrophoneSelectionViewModel instances that share the same injected services and differ
 * only in a caller-supplied scope key.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

internal class MicrophoneSelectionViewModelFactory(
    IAudioDeviceWatcherService audioDeviceWatcher,
    IAudioInterfaceFactory audioInterfaceFactory,
    ITaskWrapper task,
    IDispatcherQueueWrapper dispatcher,
    ISettingsService settingsService,
    ILoggerFactory loggerFactory) : IMicrophoneSelectionViewModelFactory
{
    private readonly IAudioDeviceWatcherService _audioDeviceWatcher = audioDeviceWatcher;
    private readonly IAudioInterfaceFactory _audioInterfaceFactory = audioInterfaceFactory;
    private readonly ITaskWrapper _task = task;
    private readonly IDispatcherQueueWrapper _dispatcher = dispatcher;
    private readonly ISettingsService _settingsService = settingsService;
    private readonly ILoggerFactory _loggerFactory = loggerFactory;

    public MicrophoneSelectionViewModel Create(string deviceScopeKey)
    {
        // The scope key keeps each instance's saved microphone choice separate in settings.
        MicrophoneSelectionViewModel instance = new(
            _audioDeviceWatcher,
            _audioInterfaceFactory,
            _task,
            _dispatcher,
            _settingsService,
            deviceScopeKey,
            _loggerFactory);

        // Initialize runs before the instance is returned, so the caller gets it already
        // subscribed to the watcher, and already populated if the watcher had started; the caller
        // is responsible for disposing it.
        instance.Initialize();
        return instance;
    }
}
