/*
 * Assembles a VoiceSyncViewModel and its child view models for one device scope key. Most services
 * come from the container. The transcription service, level meter and permission view model are
 * built directly with new, so every call gets fresh instances of those three. The microphone
 * selection and speech model view models come from their own factories, keyed by the same scope
 * key. Within one call, a single audio capture service instance is wired into the transcription
 * service, the level meter and the voice sync view model.
 */
using System;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Services.AudioCapture;
using Obvoto.Prompter.VoiceSync.Matching;
using Obvoto.Prompter.VoiceSync.Speech;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

internal interface IVoiceSyncViewModelFactory
{
    VoiceSyncViewModel Create(string deviceScopeKey, PrompterContentController prompterContentController);
}

internal class VoiceSyncViewModelFactory : IVoiceSyncViewModelFactory
{
    private readonly IServiceProvider _serviceProvider;

    public VoiceSyncViewModelFactory(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public VoiceSyncViewModel Create(string deviceScopeKey, PrompterContentController prompterContentController)
    {
        // Resolved once and passed to all three consumers below. Resolving it separately for each
        // could give different instances if the container registers it as transient, and then the
        // meter would no longer watch the stream being transcribed.
        IAudioCaptureService audioCaptureService = _serviceProvider.GetRequiredService<IAudioCaptureService>();
        // Created with new rather than resolved, so every Create call gets its own transcription
        // service bound to the capture service above.
        SpeechTranscriptionService speechTranscriptionService = new(
            audioCaptureService,
            _serviceProvider.GetRequiredService<IAudioBuffer>(),
            _serviceProvider.GetRequiredService<ISpeechTranscriptionModelProvider>(),
            _serviceProvider.GetRequiredService<ILogger<SpeechTranscriptionService>>());
        IVoiceSyncMatchingService matchingService = _serviceProvider.GetRequiredService<IVoiceSyncMatchingService>();
        IMicrophoneSelectionViewModelFactory microphoneSelectionViewModelFactory = _serviceProvider.GetRequiredService<IMicrophoneSelectionViewModelFactory>();
        ISpeechModelViewModelFactory speechModelViewModelFactory = _serviceProvider.GetRequiredService<ISpeechModelViewModelFactory>();
        ISettingsService settingsService = _serviceProvider.GetRequiredService<ISettingsService>();
        IDispatcherQueueWrapper dispatcherQueueWrapper = _serviceProvider.GetRequiredService<IDispatcherQueueWrapper>();
        ILoggerFactory loggerFactory = _serviceProvider.GetRequiredService<ILoggerFactory>();

        // Both child view models are keyed by the same deviceScopeKey that is later passed to
        // VoiceSyncViewModel. The level meter below needs the microphone selection instance, so
        // that one must exist before it.
        MicrophoneSelectionViewModel microphoneSelectionViewModel = microphoneSelectionViewModelFactory.Create(deviceScopeKey);
        SpeechModelViewModel speechModelViewModel = speechModelViewModelFactory.Create(deviceScopeKey);
        // The level meter measures the same capture stream the transcription uses.
        MicrophoneLevelViewModel microphoneLevelViewModel = new(
            microphoneSelectionViewModel,
            audioCaptureService,
            dispatcherQueueWrapper,
            _serviceProvider.GetRequiredService<TimeProvider>());
        VoiceSyncPermissionViewModel microphonePermissionViewModel = new(
            _serviceProvider.GetRequiredService<IAppCapabilityWrapperFactory>(),
            dispatcherQueueWrapper,
            loggerFactory);
        // The scope key and the content controller are the only inputs from the caller. Every
        // other argument comes from the container or from the objects built above in this call.
        return new VoiceSyncViewModel(
            audioCaptureService,
            speechTranscriptionService,
            matchingService,
            microphoneSelectionViewModel,
            microphoneLevelViewModel,
            speechModelViewModel,
            microphonePermissionViewModel,
            prompterContentController,
            deviceScopeKey,
            settingsService,
            dispatcherQueueWrapper,
            loggerFactory);
    }
}
