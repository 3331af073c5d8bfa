/*
 * Defines the input model for a Wave hardware device: it passes the source input id, the sink and
 * the hardware device to WaveHardwareInputModelBase, then starts the hardware input once that
 * construction completes. It also reports the device's parameter values and the settings it
 * persists, both read from the hardware device.
 */
using System.Collections.Generic;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

using DeviceSettings = Obvoto.WaveLink.AppLogic.Settings.DeviceSettings;

sealed internal class WaveHardwareAudioInputModel : WaveHardwareInputModelBase
{
    /// <summary>
    /// The input id comes from sourceInputId rather than the hardware's DeviceId, and the same id
    /// labels the base as "pipeline …". suppressPipelineBridging is passed through unchanged and
    /// defaults to false.
    /// </summary>
    public WaveHardwareAudioInputModel(WaveLinkDeviceId sinkInputId,
        DeviceSettings sinkDeviceSettings,
        string sourceInputId,
        IInputDevice hardwareDevice,
        WaveDeviceType waveDeviceType,
        IAudioDeviceManager audioDeviceManager,
        IAudioEngine audioEngine,
        IAudioPipelines audioPipelines,
        IWaveDeviceIdDistribution waveDeviceIdDistribution,
        IPresentationMode presentationMode,
        IDispatcherQueueWrapper dispatcher,
        ILogger<WaveHardwareAudioInputModel> logger,
        bool suppressPipelineBridging = false)
        : base(AudioInputId.New(sourceInputId),
            sinkInputId,
            new AudioDeviceTypeDescriptor(AudioDeviceType.WaveHardwareInputDevice, waveDeviceType),
            sinkDeviceSettings,
            hardwareDevice,
            $"pipeline {sourceInputId}",
            audioDeviceManager,
            audioEngine,
            audioPipelines,
            waveDeviceIdDistribution,
            presentationMode,
            dispatcher,
            logger,
            suppressPipelineBridging)
    {
        // Runs only after the base constructor has finished with every argument.
        StartHardwareInput();
    }
    public override DeviceParameterSettings DeviceParameterSettings()
    {
        IDeviceSettingsModel settings;
        // Uses the live settings of the resolved endpoint, or fresh settings built from the
        // WaveDeviceType when the hardware has no endpoint.
        if (HardwareDevice is { AudioDeviceModel: not null } device)
        {
            settings = device.AudioDeviceModel.DeviceSettings;
        }
        else
        {
            settings = WaveDeviceType.CreateDeviceSettings();
        }
        var deviceParameters = new Dictionary<string, object>();

        // Copies each supported parameter keyed by its Name and skips null values. Dictionary.Add
        // throws if two supported parameters share a name.
        foreach (var param in settings.SupportedParameters)
        {
            var value = settings.GetParameter(param);
            if (value != null)
            {
                deviceParameters.Add(param.Name, value);
            }
        }
        
        return new DeviceParameterSettings
        {
            Parameter = deviceParameters
        };
    }

    /// <summary>
    /// Same identity fields as the external input model: all of them come from the hardware device
    /// except the device type.
    /// </summary>
    protected override DeviceSettings GetDeviceSettings() => new DeviceSettings
    {
        DeviceId = HardwareDevice.DeviceId,
        DeviceName = HardwareDevice.Name,
        DeviceType = AudioDeviceType,
        DeviceSerialKey = HardwareDevice.DeviceSerialKey,
        ContainerId = HardwareDevice.EndpointContainerId,
        WaveLinkDeviceId = HardwareDevice.WaveLinkDeviceId,
        InstancePath = HardwareDevice.EndpointInstancePath,
        StableId = HardwareDevice.EndpointStableId
    };
}
