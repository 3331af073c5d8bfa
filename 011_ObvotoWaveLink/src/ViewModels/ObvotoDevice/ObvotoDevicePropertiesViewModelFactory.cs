/*
 * Builds ObvotoDevicePropertiesViewModel instances for hardware audio inputs. The constructor
 * stores the services it receives in readonly fields, and New hands those same instances to each
 * view model it creates, so all view models from one factory share them.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using static Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.Helpers;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public class ObvotoDevicePropertiesViewModelFactory :
    IObvotoDevicePropertiesViewModelFactory
{
    private readonly IDeviceSupportService _deviceSupportService;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly IAudioMixer _audioMixerService;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly ILevelMeterUiFlush _levelMeterUiFlush;
    private readonly ISettingsService _settingsService;
    private readonly ILoggerFactory _loggerFactory;

    /// <summary>
    /// Only stores the services; no view model exists until New is called.
    /// </summary>
    public ObvotoDevicePropertiesViewModelFactory(
        IDeviceSupportService deviceSupportService,
        IAudioDeviceManager audioDeviceManager,
        IAudioPluginHostService audioPluginHostService,
        IAudioMixer audioMixerService,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        ILevelMeterUiFlush levelMeterUiFlush,
        ISettingsService settingsService, ILoggerFactory loggerFactory)
    {
        _deviceSupportService = deviceSupportService;
        _audioDeviceManager = audioDeviceManager;
        _audioPluginHostService = audioPluginHostService;
        _audioMixerService = audioMixerService;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        _levelMeterUiFlush = levelMeterUiFlush;
        _settingsService = settingsService;
        _loggerFactory = loggerFactory;
    }

    /// <summary>
    /// The device type is read from the input model when New runs and passed as its own argument.
    /// The argument order must match the view model constructor, where settings come before the
    /// dispatcher and level meter flush, unlike the field order here.
    /// </summary>
    public ObvotoDevicePropertiesViewModel New(IObvotoHardwareAudioInputModel audioInput) => 
        new(audioInput, audioInput.WaveDeviceType, _deviceSupportService, _audioDeviceManager, _audioPluginHostService, _audioMixerService, _settingsService, _dispatcherQueueWrapper, _levelMeterUiFlush, _loggerFactory);
}
