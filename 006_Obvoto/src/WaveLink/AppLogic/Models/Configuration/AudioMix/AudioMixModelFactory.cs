/*
 * Builds an audio mix model from an internal id and makes its device visible. It resolves the
 * device id, fills a blank name from WaveDeviceDefinitions, finds the audio device and gets or
 * creates the matching output device. It then builds the model with the services passed to this
 * factory's constructor. It returns null when the device id or the audio device cannot be found.
 */
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;

class AudioMixModelFactory : IAudioMixModelFactory
{
  private IAudioDeviceManager _audioDeviceManager;
  private IAudioEngine _audioEngine;
  private IIODeviceManager _ioDeviceManager;
  private IDeviceSupportService _deviceSupportService;
  private ILoggerFactory _loggerFactory;
  private IPresentationMode _presentationMode;
  private IDispatcherQueueWrapper _dispatcherQueue;
  private readonly ILogger<AudioMixModelFactory> _logger;

  public AudioMixModelFactory(
    IAudioDeviceManager audioDeviceManager,
    IAudioEngine audioEngine,
    IIODeviceManager ioDeviceManager,
    IDeviceSupportService deviceSupportService,
    ILoggerFactory loggerFactory,
    IPresentationMode presentationMode,
    IDispatcherQueueWrapper dispatcherQueue)
  {
    _audioDeviceManager   = audioDeviceManager;
    _audioEngine          = audioEngine;
    _ioDeviceManager      = ioDeviceManager;
    _deviceSupportService = deviceSupportService;
    _loggerFactory        = loggerFactory;
    _presentationMode     = presentationMode;
    _dispatcherQueue      = dispatcherQueue;
    // The same logger factory also supplies each created model's own logger in Create.
    _logger               = _loggerFactory.CreateLogger<AudioMixModelFactory>();
  }

  public IAudioMixModel Create(string id, string name, IAudioPipelines audioPipelines)
  {
    var deviceId = _audioDeviceManager.GetDeviceIdFromInternalId(id);

    // A null, empty or whitespace device id is treated as "no device": an error is logged and null
    // is returned before anything else is looked up or changed.
    if (string.IsNullOrWhiteSpace(deviceId))
    {
      _logger.LogError("Could not create AudioMixModel with Id: {id}, because no WaveDevice with that Id exists.", id);
      return null;
    }

    // The mapped name is used only when the caller's name is blank and the id has an entry;
    // otherwise a blank name is passed on unchanged.
    if (string.IsNullOrWhiteSpace(name) && WaveDeviceDefinitions.Mapping.TryGetValue(id, out var definition))
      name = definition.Item1;

    var audioDeviceModel = _audioDeviceManager.GetAudioDeviceFromInputId(id);
    // Unlike the device-id check, this path returns null without logging, and the device's
    // visibility is left unchanged.
    if (audioDeviceModel == null)
      return null;
    var deviceInformation = IOAudioDeviceInformation.Create(audioDeviceModel);

    // Gets the output device for this device information, creating one if none exists yet.
    var outputDevice = _ioDeviceManager.GetOrCreateOutputDevice(deviceInformation);

    var audioMixModel = new AudioMixModel(id,
                                          name,
                                          outputDevice,
                                          _audioEngine,
                                          audioPipelines,
                                          _ioDeviceManager,
                                          _deviceSupportService,
                                          _audioDeviceManager,
                                          _loggerFactory.CreateLogger<AudioMixModel>(),
                                          _presentationMode,
                                          _dispatcherQueue);

    // Uses the resolved device id, not the internal id, and is reached only after the model has
    // been constructed.
    _audioDeviceManager.UpdateWaveDeviceVisibility(deviceId, true);

    return audioMixModel;
  }
}
