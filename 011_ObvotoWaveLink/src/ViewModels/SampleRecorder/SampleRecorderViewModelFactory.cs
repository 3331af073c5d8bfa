/*
 * Creates SampleRecorderViewModel instances for a given device id. The services it receives are
 * shared across every instance. New also gives each instance its own typed logger, created from
 * the stored logger factory.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Microsoft.Extensions.Logging;
using System;

namespace Obvoto.WaveLink.ViewModels.SampleRecorder;

public class SampleRecorderViewModelFactory : ISampleRecorderViewModelFactory
{
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly IAudioMixer _audioMixerService;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly TimeProvider _timeProvider;
    private readonly ISettingsService _settingsService;
    private readonly ILoggerFactory _loggerFactory;

    public SampleRecorderViewModelFactory(IAudioPluginHostService audioPluginHostService, IAudioMixer audioMixerService, IAudioDeviceManager audioDeviceManager, IDispatcherQueueWrapper dispatcherQueueWrapper, TimeProvider timeProvider, ISettingsService settingsService, ILoggerFactory loggerFactory)
    {
        _audioPluginHostService = audioPluginHostService;
        _audioMixerService = audioMixerService;
        _audioDeviceManager = audioDeviceManager;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        _timeProvider = timeProvider;
        _settingsService = settingsService;
        _loggerFactory = loggerFactory;
    }

    /// <summary>
    /// Each call returns a new view model; the factory keeps no reference to it. Disposing or
    /// otherwise tracking the result is left to the caller.
    /// </summary>
    public SampleRecorderViewModel New(string obvotoDeviceID)
    {
        return new SampleRecorderViewModel(obvotoDeviceID, _audioPluginHostService, _audioMixerService, _audioDeviceManager, _dispatcherQueueWrapper, _timeProvider, _settingsService, _loggerFactory.CreateLogger<SampleRecorderViewModel>());
    }
}
