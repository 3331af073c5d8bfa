/*
 * Converts between the string ids sent over the WebSocket and the hardware input devices that are
 * present now, leaving the id bookkeeping to a shared identity store. Both directions rebuild the
 * candidate list from the device list on every call, so an id only resolves while its device is
 * present.
 */
using System.Linq;

using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.Devices;

namespace Obvoto.WaveLink.Services.WebSocket;

sealed class WebSocketInputDeviceResolver
{
    private WebSocketDeviceIdentityStore _identityStore;
    private IDeviceListViewModel         _deviceList;

    public WebSocketInputDeviceResolver(WebSocketDeviceIdentityStore identityStore, IDeviceListViewModel deviceList)
    {
        _identityStore = identityStore;
        _deviceList    = deviceList;
    }

    internal string GetId(GenericInputDeviceViewModel input)
    {
        return _identityStore.GetId(input.InputDevice, GetCandidates(_deviceList.PresentHardwareInputDevices));
    }

    internal GenericInputDeviceViewModel? Resolve(string id)
    {
        var inputs = _deviceList.PresentHardwareInputDevices;
        IIOAudioDevice? input = _identityStore.Resolve(id, GetCandidates(inputs));
        // Yields null when the store resolves nothing or when the resolved device is no longer
        // among the present inputs.
        return inputs.FirstOrDefault(candidate => candidate.InputDevice == input);
    }

    private static IIOAudioDevice[] GetCandidates(System.Collections.Generic.IReadOnlyCollection<GenericInputDeviceViewModel> inputs)
    {
        return inputs.Select(input => input.InputDevice).ToArray<IIOAudioDevice>();
    }
}
