/*
 * Builds view models for output mixes on the mixing table, either by wrapping a mix model that
 * already exists or by first asking the audio mixer to add a new mix and then wrapping it.
 * Services and shared view models are taken once at construction and the same instances go into
 * every view model this factory creates, each of which also gets a fresh logger. New hands off to
 * ExistingOutputMix once the added mix is found in the mixer's list, so both paths run the same
 * device-list step before construction.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;
using Obvoto.WaveLink.DataTypes.Exceptions.MixingTableExceptions;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public class MixingTableOutputMixViewModelFactory : IMixingTableOutputMixViewModelFactory
{
    private readonly ILoggerFactory _loggerFactory;
    private readonly IAudioMixer _audioMixerService;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IDispatcherQueueWrapper _queueWrapper;
    private readonly ILevelMeterUiFlush _levelMeterUiFlush;
    private readonly ISettingsService _settingsService;
    private readonly MainOutputDeviceViewModel _mainOutputDeviceViewModel;
    private readonly DeviceListViewModel _deviceListViewModel;
    private readonly ILocalizationManager _localizationManager;
    private readonly IFeedbackLoopGuard _feedbackLoopGuard;
    private readonly WaveCastConnectionViewModel _waveCastConnection;
    /// <summary>
    /// Held as Lazy so the remote mixer view model is only resolved when the first output mix is
    /// built; every later mix then receives the same instance that Lazy cached.
    /// </summary>
    private readonly Lazy<RemoteMixerViewModel> _remoteMixer;
    private readonly IWaveCastEngine _waveCastEngine;
    private readonly IRemoteMixerSyncService _remoteMixerSyncService;
    private readonly IWaveCastFeedbackLoopGuard _waveCastFeedbackLoopGuard;

    public MixingTableOutputMixViewModelFactory(
        ILoggerFactory loggerFactory,
        IAudioMixer audioMixerService,
        IAudioDeviceManager audioDeviceManager,
        IDispatcherQueueWrapper queueWrapper,
        ILevelMeterUiFlush levelMeterUiFlush,
        ISettingsService settingsService,
        MainOutputDeviceViewModel mainOutputDeviceViewModel,
        DeviceListViewModel deviceListViewModel,
        ILocalizationManager localizationManager,
        IFeedbackLoopGuard feedbackLoopGuard,
        WaveCastConnectionViewModel waveCastConnection,
        Lazy<RemoteMixerViewModel> remoteMixer,
        IWaveCastEngine waveCastEngine,
        IRemoteMixerSyncService remoteMixerSyncService,
        IWaveCastFeedbackLoopGuard waveCastFeedbackLoopGuard)
    {
        _loggerFactory = loggerFactory;
        _audioMixerService = audioMixerService;
        _audioDeviceManager = audioDeviceManager;
        _queueWrapper = queueWrapper;
        _levelMeterUiFlush = levelMeterUiFlush;
        _settingsService = settingsService;
        _mainOutputDeviceViewModel = mainOutputDeviceViewModel;
        _deviceListViewModel = deviceListViewModel;
        _localizationManager = localizationManager;
        _feedbackLoopGuard = feedbackLoopGuard;
        _waveCastConnection = waveCastConnection;
        _remoteMixer = remoteMixer;
        _waveCastEngine = waveCastEngine;
        _remoteMixerSyncService = remoteMixerSyncService;
        _waveCastFeedbackLoopGuard = waveCastFeedbackLoopGuard;
    }

    /// <summary>
    /// Wraps a given mix model; the caller's input channel collection is passed through as is, so
    /// all output mixes built from one collection share it.
    /// </summary>
    public MixingTableOutputMixViewModel ExistingOutputMix(IAudioMixModel audioMixModel, ObservableCollection<MixingTableInputChannelViewModel> inputChannels)
    {
        // Runs before the constructor call, passing the mix's device to the shared device list
        // view model.
        _deviceListViewModel.EnsureOutputDeviceViewModel(audioMixModel.Device);

        return new MixingTableOutputMixViewModel(
            audioMixModel,
            inputChannels,
            _audioMixerService,
            _audioDeviceManager,
            _queueWrapper,
            _levelMeterUiFlush,
            _settingsService,
            _mainOutputDeviceViewModel,
            _loggerFactory.CreateLogger<MixingTableOutputMixViewModel>(),
            _deviceListViewModel,
            _localizationManager,
            _feedbackLoopGuard,
            _waveCastConnection,
            _remoteMixer.Value,
            _waveCastEngine,
            _remoteMixerSyncService,
            _waveCastFeedbackLoopGuard);
    }

    /// <summary>
    /// Creates a brand-new mix through the audio mixer and returns its view model, or throws
    /// OutputMixCreationFailedException if the mix cannot be created or located.
    /// </summary>
    public MixingTableOutputMixViewModel New(ObservableCollection<MixingTableInputChannelViewModel> inputChannels)
    {
        // The mix is added with an empty name and null as the second argument; only the returned
        // id is used to find it again.
        AudioMixId mixId = _audioMixerService.AddAudioMix(string.Empty, null);
        // An id that reports itself invalid means the mixer did not add the mix, so no lookup is
        // tried.
        if (!mixId.IsValid)
        {
            throw new OutputMixCreationFailedException();
        }

        // SingleOrDefault returns null when no mix has this id and throws
        // InvalidOperationException if more than one does.
        var newMix = _audioMixerService.Mixes.SingleOrDefault(mix => mix.AudioMixId == mixId);
        if (newMix is not null)
        {
            return ExistingOutputMix(newMix, inputChannels);
        }

        // Reached when the id was valid but no mix in the list carries it.
        throw new OutputMixCreationFailedException();
    }
}
