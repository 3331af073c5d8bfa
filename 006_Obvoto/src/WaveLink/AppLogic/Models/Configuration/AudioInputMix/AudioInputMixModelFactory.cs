/*
 * Builds the model for one input in one mix. Inputs marked IPresentationFakeDeviceInput get a
 * PresentationFakeInputMixModel built only from the state and the two models. Every other input
 * gets an AudioInputMixModel with the shared services and its own logger, and its routing is
 * written to the engine before it is returned.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;

using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;

internal class AudioInputMixModelFactory : IAudioInputMixModelFactory
{
    private readonly IAudioEngine _audioEngine;
    private readonly IChannelBoostService _channelBoostService;
    private readonly IDeviceSupportService _deviceSupportService;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ILoggerFactory _loggerFactory;

    public AudioInputMixModelFactory(
        IDeviceSupportService deviceSupportService,
        IAudioEngine audioEngine,
        IChannelBoostService channelBoostService,
        IAudioDeviceManager audioDeviceManager,
        IDispatcherQueueWrapper dispatcherQueue,
        ILoggerFactory loggerFactory)
    {
        _audioEngine = audioEngine;
        _channelBoostService = channelBoostService;
        _deviceSupportService = deviceSupportService;
        _audioDeviceManager = audioDeviceManager;
        _dispatcherQueue = dispatcherQueue;
        _loggerFactory = loggerFactory;
    }

    public IAudioInputMixModel Create(
        IAudioInputModel inputModel,
        IAudioMixModel mixModel,
        AudioInputMixModelInitState initState)
    {
        // The fake check comes first, so fake inputs never receive the audio engine or the other
        // services from this factory.
        if (inputModel is IPresentationFakeDeviceInput)
        {
            return new PresentationFakeInputMixModel(initState, inputModel, mixModel);
        }

        var model = new AudioInputMixModel(
            initState,
            inputModel,
            mixModel,
            _audioEngine,
            _channelBoostService,
            _deviceSupportService,
            _audioDeviceManager,
            _dispatcherQueue,
            _loggerFactory.CreateLogger<AudioInputMixModel>());

        // Write the initial routing state to the engine.
        model.AssertRoutingState();
        return model;
    }

    /// <summary>
    /// Starts a new pair from AudioInputMixModelInitState.Default and goes through Create, so its
    /// routing is written too.
    /// </summary>
    public IAudioInputMixModel New(IAudioInputModel inputModel, IAudioMixModel mixModel)
    {
        return Create(inputModel, mixModel, AudioInputMixModelInitState.Default);
    }
}
