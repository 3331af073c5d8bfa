using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

// Factory to create the microphone selection view model for a device profile
internal class MicrophoneSelectionViewModelFactory(
    IAudioDeviceWatcherService audioDeviceWatcher,
    IAudioInterfaceFactory audioInterfaceFactory,
    ITaskWrapper task,
    IDispatcherQueueWrapper dispatcher,
    ISettingsService settingsService,
    ILoggerFactory loggerFactory) : IMicrophoneSelectionViewModelFactory
{
    /// <summary>Creates the microphone selection view model for the device with the specified scope key.</summary>
    /// <param name="deviceScopeKey">The device-scoped key under which the selected microphone is stored.</param>
    /// <returns>The initialized microphone selection view model.</returns>
    public MicrophoneSelectionViewModel Create(string deviceScopeKey)
    {
        // Each call builds a separate view model for one device scope. The caller owns it and
        // disposes it to detach from the watcher.
        var viewModel = new MicrophoneSelectionViewModel(
            audioDeviceWatcher, audioInterfaceFactory, task, dispatcher, settingsService, deviceScopeKey, loggerFactory);
        // Initialized before returning, so the view model is already subscribed and, if the
        // watcher is active, filled with its selection restored.
        viewModel.Initialize();
        return viewModel;
    }
}
