/*
 * Converts between WebSocket device ids and present hardware output devices, with the id mapping
 * held in a shared identity store. An output is first found by its endpoint id, and the candidate
 * list is rebuilt from the device list on every call.
 */
using System.Linq;

using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.Devices;

namespace Obvoto.WaveLink.Services.WebSocket;

sealed class WebSocketOutputDeviceResolver
{
    private WebSocketDeviceIdentityStore _identityStore;
    private IDeviceListViewModel         _deviceList;

    public WebSocketOutputDeviceResolver(WebSocketDeviceIdentityStore identityStore, IDeviceListViewModel deviceList)
    {
        _identityStore = identityStore;
        _deviceList    = deviceList;
    }

    internal string GetId(string endpointId, string fallbackId)
    {
        var outputs = _deviceList.PresentHardwareOutputDevices;
        var output  = outputs.FirstOrDefault(candidate => candidate.DeviceId == endpointId);
        // An endpoint id that matches no present output gets fallbackId back unchanged and never
        // reaches the identity store.
        return output is null
            ? fallbackId
            : _identityStore.GetId(output.OutputDevice, GetCandidates(outputs));
    }

    internal GenericOutputDeviceViewModel? Resolve(string id)
    {
        var outputs = _deviceList.PresentHardwareOutputDevices;
        IIOAudioDevice? output = _identityStore.Resolve(id, GetCandidates(outputs));
        // Null when the id resolves to nothing or to a device that is not among the present
        // outputs.
        return outputs.FirstOrDefault(candidate => candidate.OutputDevice == output);
    }

    private static IIOAudioDevice[] GetCandidates(System.Collections.Generic.IReadOnlyCollection<GenericOutputDeviceViewModel> outputs)
    {
        return outputs.Select(output => output.OutputDevice).ToArray<IIOAudioDevice>();
    }
}
