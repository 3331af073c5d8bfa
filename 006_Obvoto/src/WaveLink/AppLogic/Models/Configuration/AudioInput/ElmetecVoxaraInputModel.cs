/*
 * Models a Voxara controller as a Wave hardware input whose input id, pipeline name and registry
 * key all derive from InputIdFor. The serial number falls back to the container id. The container
 * id can be filled in later from the resolved hardware endpoint. Persisted settings take endpoint
 * identity from the hardware device and naming and serial from this model. Construction starts the
 * hardware input immediately, so everything the base needs is passed through the base constructor.
 */
using System.Collections.Generic;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

/// <summary>
/// Elmetec Voxara controller input, surfaced as a Wave hardware input device.
/// The container ID may be filled in once the hardware model is resolved.
/// </summary>
internal sealed class ElmetecVoxaraInputModel : WaveHardwareInputModelBase
{
    /// <summary>
    /// Display name the factory uses when a Voxara input is created or restored with a blank name.
    /// </summary>
    internal const string DisplayName = "VOXARA";

    private readonly string _serialNumber;

    private string _containerId;

    public ElmetecVoxaraInputModel(IInputDevice hardwareDevice, string containerId, string serialNumber, WaveLinkDeviceId sinkSlot, Settings.DeviceSettings sinkDeviceSettings, IAudioPipelines audioPipelines, IAudioDeviceManager audioDeviceManager, IAudioEngine audioEngine, IWaveDeviceIdDistribution waveDeviceIdDistribution, IPresentationMode presentationMode, IDispatcherQueueWrapper dispatcher, ILogger<ElmetecVoxaraInputModel> logger)
        : base(AudioInputId.New(InputIdFor(serialNumber, containerId)), sinkSlot, new AudioDeviceTypeDescriptor(AudioDeviceType.WaveHardwareInputDevice, WaveDeviceType.ElmetecVoxara), sinkDeviceSettings, hardwareDevice, "pipeline " + InputIdFor(serialNumber, containerId), audioDeviceManager, audioEngine, audioPipelines, waveDeviceIdDistribution, presentationMode, dispatcher, logger, false)
    {
        _containerId = containerId;
        // Same fallback as InputIdFor, so the persisted serial key matches the id source.
        _serialNumber = ((!string.IsNullOrEmpty(serialNumber)) ? serialNumber : containerId);
        // Runs after both fields are set, so overrides reached from startup see the serial number
        // and container id.
        StartHardwareInput();
    }

    internal static string InputIdFor(string serialNumber, string containerId)
    {
        // For example, serial "A1" gives the input id A1\\ELMETEC_VOXARA. With an empty serial,
        // the container id takes its place.
        return ((!string.IsNullOrEmpty(serialNumber)) ? serialNumber : containerId) + "\\\\" + "ELMETEC_VOXARA";
    }

    public override string ContainerId => _containerId;

    public override DeviceParameterSettings DeviceParameterSettings()
    {
        // The Voxara model carries no device parameters, only an empty dictionary.
        return new DeviceParameterSettings { Parameter = new Dictionary<string, object>() };
    }

    protected override void OnBeforeCreatePipeline()
    {
        // The sink device is made visible before its pipeline is created.
        _deviceManager.UpdateWaveDeviceVisibility(DeviceId, inVisibility: true);
    }

    protected override void OnHardwareModelResolved()
    {
        // Fills only an empty container id and never overwrites one. The input id was fixed at
        // construction and stays the same.
        if (string.IsNullOrEmpty(_containerId) && !string.IsNullOrEmpty(HardwareDevice.EndpointContainerId))
        {
            _containerId = HardwareDevice.EndpointContainerId;
        }
    }

    protected override Settings.DeviceSettings GetDeviceSettings()
    {
        // Persists the hardware endpoint's id, instance path and stable id, paired with this
        // model's name, type, fallback serial and current container id.
        return new Settings.DeviceSettings
        {
            DeviceId = HardwareDevice.DeviceId,
            DeviceName = Name,
            DeviceType = AudioDeviceType,
            DeviceSerialKey = _serialNumber,
            ContainerId = _containerId,
            WaveLinkDeviceId = HardwareDevice.WaveLinkDeviceId,
            InstancePath = HardwareDevice.EndpointInstancePath,
            StableId = HardwareDevice.EndpointStableId
        };
    }
}
