/*
 * Creates AudioEffectViewModel instances for one filter configuration on an audio input, passing
 * along the plugin host, clipboard and dispatcher held here and a new typed logger for each view
 * model. Each created view model subscribes to the plugin host's bypass event in its constructor
 * and stays subscribed until it is disposed.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.ViewModels.AudioEffects;

public class AudioEffectViewModelFactory : IAudioEffectViewModelFactory
{
    private readonly IAudioPluginHostService _audioPluginHost;
    private readonly IAudioEffectClipboardService _clipboard;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILoggerFactory _loggerFactory;

    public AudioEffectViewModelFactory(IAudioPluginHostService audioPluginHost,
        IAudioEffectClipboardService clipboard, IDispatcherQueueWrapper dispatcher, ILoggerFactory loggerFactory)
    {
        _audioPluginHost = audioPluginHost;
        _clipboard = clipboard;
        _dispatcher = dispatcher;
        _loggerFactory = loggerFactory;
    }

    public AudioEffectViewModel New(EWLWFilterConfiguration filterConfiguration, IAudioInputModel audioInputModel,
        ObvotoDeviceViewModel obvotoDeviceViewModel)
    {
        // The factory keeps no reference to the returned view model.
        return new AudioEffectViewModel(filterConfiguration, audioInputModel, _audioPluginHost, _clipboard,
            obvotoDeviceViewModel, _dispatcher,
            _loggerFactory.CreateLogger<AudioEffectViewModel>());
    }
}
