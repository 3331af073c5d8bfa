/*
 * Builds AudioEffectListViewModel instances for an audio input and its device view model,
 * supplying the shared services held here and a fresh typed logger on each call. The
 * DeviceListViewModel comes through a Lazy, so it is not resolved until the first New call. Every
 * list built after that receives the same instance.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.ViewModels.AudioEffects;

public class AudioEffectListViewModelFactory : IAudioEffectListViewModelFactory
{
    private readonly ILoggerFactory _loggerFactory;
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly IAudioEffectClipboardService _clipboard;
    private readonly IChannelBoostService _channelBoostService;
    private readonly IDispatcherQueueWrapper _queueWrapper;
    private readonly IAudioEffectViewModelFactory _audioEffectFactory;
    /// <summary>
    /// Value is first read inside New, which creates the instance once; later calls reuse it.
    /// </summary>
    private readonly Lazy<DeviceListViewModel> _deviceListViewModel;

    public AudioEffectListViewModelFactory(ILoggerFactory loggerFactory, IAudioPluginHostService audioPluginHostService,
        IAudioEffectClipboardService clipboard,
        IChannelBoostService channelBoostService, IAudioEffectViewModelFactory audioEffectFactory,
        IDispatcherQueueWrapper queueWrapper, Lazy<DeviceListViewModel> deviceListViewModel)
    {
        _loggerFactory = loggerFactory;
        _audioPluginHostService = audioPluginHostService;
        _clipboard = clipboard;
        _channelBoostService = channelBoostService;
        _queueWrapper = queueWrapper;
        _audioEffectFactory = audioEffectFactory;
        _deviceListViewModel = deviceListViewModel;
    }

    public AudioEffectListViewModel New(IAudioInputModel audioInputModel, ObvotoDeviceViewModel obvotoDeviceViewModel)
    {
        // Each call returns a new list view model and the factory keeps no reference to it.
        return new AudioEffectListViewModel(audioInputModel, _audioPluginHostService, _clipboard, _channelBoostService,
            obvotoDeviceViewModel, _queueWrapper, _audioEffectFactory, _deviceListViewModel.Value,
            _loggerFactory.CreateLogger<AudioEffectListViewModel>());
    }
}
