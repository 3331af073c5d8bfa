/*
 * Adds input channels to the audio mixer service and builds view models for the mixing table.
 * ExistingInputChannel turns an input model the mixer already knows into a channel view model.
 * Along the way it makes sure the input has an icon entry in settings, and it adds an effects list
 * when the device type calls for one. AddHardwareInputChannel and AddVirtualInputChannel only
 * change the mixer's inputs and build no view model themselves. ExistingInputChannel and
 * AddVirtualInputChannel both write to the shared InputIcons settings dictionary, which is keyed
 * by the input id string.
 */
using Microsoft.Extensions.Logging;

using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AppCatalog;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.ProcessIcons;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.DataTypes.Exceptions.MixingTableExceptions;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels.AudioEffects;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.Ducking;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.Views.Resources.Icons;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;


namespace Obvoto.WaveLink.ViewModels.MixingTable;

internal class MixingTableInputChannelViewModelFactory : IMixingTableInputChannelViewModelFactory
{
    /// <summary>
    /// Most of these are only passed on into each view model that ExistingInputChannel builds. The
    /// mixer, settings, hardware registry, app routing, effects factory and device list are also
    /// used here directly.
    /// </summary>
    private ILogger<MixingTableInputChannelViewModelFactory> logger;
    private ILoggerFactory loggerFactory;
    private IAudioEffectListViewModelFactory audioEffectListViewModelFactory;
    private IAudioMixer audioMixerService;
    private IDispatcherQueueWrapper dispatcherQueue;
    private ILevelMeterUiFlush levelMeterUiFlush;
    private IAudioAppRouting audioAppRoutingService;
    private ISettingsService settingsService;
    private IProcessIconCache processIconCache;
    private IDeviceSupportService deviceSupportService;
    private IWaveHardwareInputRegistry waveHardwareInputRegistry;
    private ISuggestionProvider suggestionProvider;
    private IObvotoLinkService obvotoLinkService;
    private IDuckingTableViewModelFactory duckingTableViewModelFactory;
    private ISoundboardService soundboardService;
    private ILauncherWrapper launcher;
    private DeviceListViewModel obvotoDeviceList;
    private IPresentationModeDisplay presentationModeDisplay;
    private IPresentationFakeAppCatalog presentationFakeAppCatalog;
    private IWaveCastEngine waveCastEngine;
    private IRemoteMixerSyncService remoteMixerSyncService;
    private IWaveCastAudioRouter waveCastAudioRouter;
    private ILocalizationManager localizationManager;
    private IWaveCastFeedbackLoopGuard feedbackLoopGuard;

    public MixingTableInputChannelViewModelFactory(ILogger<MixingTableInputChannelViewModelFactory> logger, ILoggerFactory loggerFactory, IAudioEffectListViewModelFactory audioEffectListViewModelFactory, IAudioMixer audioMixerService, IDispatcherQueueWrapper dispatcherQueue, ILevelMeterUiFlush levelMeterUiFlush, IAudioAppRouting audioAppRoutingService, ISettingsService settingsService, IProcessIconCache processIconCache, IDeviceSupportService deviceSupportService, IWaveHardwareInputRegistry waveHardwareInputRegistry, ISuggestionProvider suggestionProvider, IObvotoLinkService obvotoLinkService, IDuckingTableViewModelFactory duckingTableViewModelFactory, ISoundboardService soundboardService, ILauncherWrapper launcher, DeviceListViewModel obvotoDeviceList, IPresentationModeDisplay presentationModeDisplay, IPresentationFakeAppCatalog presentationFakeAppCatalog, IWaveCastEngine waveCastEngine, IRemoteMixerSyncService remoteMixerSyncService, IWaveCastAudioRouter waveCastAudioRouter, ILocalizationManager localizationManager, IWaveCastFeedbackLoopGuard feedbackLoopGuard)
    {
        this.logger = logger;
        this.loggerFactory = loggerFactory;
        this.audioEffectListViewModelFactory = audioEffectListViewModelFactory;
        this.audioMixerService = audioMixerService;
        this.dispatcherQueue = dispatcherQueue;
        this.levelMeterUiFlush = levelMeterUiFlush;
        this.audioAppRoutingService = audioAppRoutingService;
        this.settingsService = settingsService;
        this.processIconCache = processIconCache;
        this.deviceSupportService = deviceSupportService;
        this.waveHardwareInputRegistry = waveHardwareInputRegistry;
        this.suggestionProvider = suggestionProvider;
        this.obvotoLinkService = obvotoLinkService;
        this.duckingTableViewModelFactory = duckingTableViewModelFactory;
        this.soundboardService = soundboardService;
        this.launcher = launcher;
        this.obvotoDeviceList = obvotoDeviceList;
        this.presentationModeDisplay = presentationModeDisplay;
        this.presentationFakeAppCatalog = presentationFakeAppCatalog;
        this.waveCastEngine = waveCastEngine;
        this.remoteMixerSyncService = remoteMixerSyncService;
        this.waveCastAudioRouter = waveCastAudioRouter;
        this.localizationManager = localizationManager;
        this.feedbackLoopGuard = feedbackLoopGuard;
    }

    /// <summary>
    /// A null model is not returned as null. It throws InputChannelCreationFailedException, so
    /// callers that handle that exception also cover the not-found case.
    /// </summary>
    public MixingTableInputChannelViewModel ExistingInputChannel(IAudioInputModel audioInputModel, ObservableCollection<MixingTableOutputMixViewModel> outputMixes)
    {
        if (audioInputModel == null)
        {
            logger.LogWarning("Input channel not found in lists of inputs");
            throw new InputChannelCreationFailedException("Input channel was not found in lists of input - creation may failed");
        }

        // A default icon is added only for an input with no entry yet, and the dictionary is saved
        // back only in that case. An icon already stored for the input is left as it is.
        var dict = settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons);
        if (!dict.ContainsKey(audioInputModel.InputId.Id))
        {
            dict.Add(audioInputModel.InputId.Id, IconIds.DefaultInputId);
            settingsService.Set(AppLogicSettings.InputIcons, dict);
        }

        ObvotoDeviceViewModel obvotoDevice = obvotoDeviceList.GetObvotoDevice(audioInputModel.InputId);

        // Virtual inputs and unlisted types get no effects list. The two hardware input types and
        // the Wave software type get one built for this input and its device view model. Mobile
        // throws NotSupportedException before any view model is created.
        AudioEffectListViewModel? audioEffectListViewModel = audioInputModel.AudioDeviceType switch
        {
            AudioDeviceType.Virtual => null,
            AudioDeviceType.Mobile => throw new NotSupportedException(),
            AudioDeviceType.WaveHardwareInputDevice or AudioDeviceType.HardwareInputDevice or AudioDeviceType.WaveSoftwareInputDevice => audioEffectListViewModelFactory.New(audioInputModel, obvotoDevice),
            _ => null
        };

        // Every held dependency is handed to the view model, along with a logger created for its
        // type from the logger factory.
        return new MixingTableInputChannelViewModel(outputMixes, audioInputModel, audioEffectListViewModel, dispatcherQueue, levelMeterUiFlush, obvotoDevice, audioAppRoutingService, settingsService, processIconCache, deviceSupportService, suggestionProvider, obvotoLinkService, duckingTableViewModelFactory, audioEffectListViewModelFactory, soundboardService, launcher, loggerFactory.CreateLogger<MixingTableInputChannelViewModel>(), waveCastEngine, remoteMixerSyncService, waveCastAudioRouter, audioMixerService, localizationManager, feedbackLoopGuard, presentationModeDisplay, presentationFakeAppCatalog);
    }

    /// <summary>
    /// Tries three ways in order and stops at the first one that applies. Each failure logs a
    /// warning and throws InputChannelCreationFailedException.
    /// </summary>
    public void AddHardwareInputChannel(IAudioDeviceDescription inputDescription, ObservableCollection<MixingTableOutputMixViewModel> outputMixes)
    {
        IWaveHardwareAudioInputModel? waveHardwareInput = null;

        // First path: the device is a registered Wave hardware input that the mixer does not list
        // yet, so it is attached by its existing input id. A registered device that is already in
        // Inputs skips this path and moves on to the hidden-input check.
        if (waveHardwareInputRegistry.TryGet(inputDescription.AudioDevice.Id, out waveHardwareInput) && waveHardwareInput != null
            && !audioMixerService.Inputs.Any(i => i.InputId.Id == inputDescription.AudioDevice.Id))
        {
            // A false result ends the whole method with an exception. It does not fall through to
            // adding a plain hardware input.
            bool attached = audioMixerService.AttachWaveHardwareInputToMix(waveHardwareInput.InputId);
            if (!attached)
            {
                logger.LogWarning("Failed to re-attach Wave hardware input channel for {InputDescription} (no free device slot?)", inputDescription.Name);
                throw new InputChannelCreationFailedException();
            }
            return;
        }

        // Second path: the mixer holds a hardware input with the same device id but hides it from
        // mixes, so it is shown again under its existing id. An input that is present but not
        // hidden falls through to AddHardwareInput.
        IHardwareAudioInputModel? existingHardware = audioMixerService.Inputs.OfType<IHardwareAudioInputModel>().FirstOrDefault(i => i.IsHiddenFromMixes && i.InputId.Id == inputDescription.AudioDevice.Id);
        if (existingHardware is not null)
        {
            if (!audioMixerService.UnhideAudioInput(existingHardware.InputId))
            {
                logger.LogWarning("Failed to un-hide hardware input channel for {InputDescription}", inputDescription.Name);
                throw new InputChannelCreationFailedException();
            }
            return;
        }

        // Last path: adds a new hardware input for the device under its display name. Success is
        // judged by IsValid on the returned id, not by an exception.
        var addedId = audioMixerService.AddHardwareInput(inputDescription.AudioDevice, inputDescription.Name);

        if (!addedId.IsValid)
        {
            logger.LogWarning("Failed to add virtual input channel for {InputDescription}", inputDescription.Name);
            throw new InputChannelCreationFailedException();
        }
    }

    /// <summary>
    /// Adds a software input named after the description, then finishes its setup here: name,
    /// optional app routing and icon entry. Returns the id the mixer assigned.
    /// </summary>
    public AudioInputId AddVirtualInputChannel(IAsyncInputDescription inputDescription, ObservableCollection<MixingTableOutputMixViewModel> outputMixes)
    {
        var inputId = audioMixerService.AddSoftwareInput(inputDescription.Name);

        if (!inputId.IsValid)
        {
            logger.LogWarning("Failed to add virtual input channel for {InputDescription}", inputDescription.Name);
            throw new InputChannelCreationFailedException();
        }

        // Looks the model up by the returned id. SingleOrDefault would throw
        // InvalidOperationException if more than one input matched, and a null result is turned
        // into InputChannelCreationFailedException.
        var inputModel = audioMixerService.Inputs.SingleOrDefault(input => input.InputId == inputId);
        if (inputModel == null)
        {
            logger.LogWarning("Virtual input channel not found in lists of inputs after creation");
            throw new InputChannelCreationFailedException("Virtual input channel was not found in lists of input - creation may failed");
        }

        inputModel.Name = inputDescription.Name;

        // Only app descriptions route their app to the new input; other descriptions leave routing
        // unchanged.
        if (inputDescription is IAppInputDescription app)
        {
            audioAppRoutingService.AddAppToInput(app.AudioApp.AppInfo, inputModel);
        }
        
        // An EmptyInputDescription supplies its own icon. Every other description, app ones
        // included, gets the default app input icon.
        IIconDescription iconDescription = IconDefinitions.DefaultAppInputIcon;
        if (inputDescription is EmptyInputDescription empty)
        {
            iconDescription = empty.IconDescription;
        }

        // Unlike ExistingInputChannel, this writes through the indexer and always saves. Any icon
        // already stored under this id is replaced.
        var dict = settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons);
        dict[inputModel.InputId.Id] = iconDescription.Id;
        settingsService.Set(AppLogicSettings.InputIcons, dict);

        return inputId;
    }
}
