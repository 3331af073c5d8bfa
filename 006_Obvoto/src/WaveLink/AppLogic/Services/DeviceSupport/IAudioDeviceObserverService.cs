/*
 * Declares how the program watches and finds Windows audio endpoints. Each event gives subscribers
 * the endpoint id string. Where the event uses a tuple, it also carries the new DEVICE_STATE, the
 * changed PROPERTYKEY or the EDataFlow. Start and Stop are its only lifecycle calls.
 */
using Windows.Win32.Media.Audio;
using Windows.Win32.UI.Shell.PropertiesSystem;
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

/// <summary>
/// Watches the Windows audio endpoints (added, removed, state, property and default changes) and looks endpoints up.
/// </summary>
public interface IAudioDeviceObserverService
{
    event EventHandler<string>? DeviceAdded;
    event EventHandler<string>? DeviceRemoved;
    event EventHandler<(string DeviceId, DEVICE_STATE NewState)>? DeviceStateUpdated;
    event EventHandler<(string DeviceId, PROPERTYKEY Key)>? DevicePropertyChanged;
    event EventHandler<(string DeviceId, EDataFlow Flow)>? DefaultDeviceChanged;
    void Start();
    void Stop();
    /// <summary>
    /// Every lookup returns a nullable IMMDevice, so callers must handle the case where no endpoint
    /// matches.
    /// </summary>
    IMMDevice? GetIMMDeviceFromEndpointId(string endpointId);
    IMMDevice? GetIMMDeviceFromInternalID(string inHardwarIdShort);
    IMMDevice? GetIMMDeviceFromSerialKeyAndInternalId(string serialKey, string internalId);
    IMMDevice? GetUnusedWavePipelineDevice(AudioDeviceType typeOfReturningDevice, bool reversed);
    IMMDevice? GetDefaultOutputDevice();
    IMMDevice? GetDefaultInputDevice();
    IEnumerable<(string EndpointId, string HardwareId, string DeviceDesc, string FriendlyName, EDataFlow DataFlow)> GetDisabledEndpoints();
}
