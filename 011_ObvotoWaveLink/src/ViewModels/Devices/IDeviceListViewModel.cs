/*
 * Describes a view model contract for device lists: an observable collection of generic output
 * devices, filtered collections of present hardware inputs, hardware outputs and Obvoto devices, a
 * way to build another filtered output collection from a predicate, and lookups of an output
 * device by id and of an Obvoto device by XLR Pro output endpoint id.
 */
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using System;
using System.Collections.ObjectModel;

namespace Obvoto.WaveLink.ViewModels.Devices
{
    /// <summary>
    /// Lists the present input, output and hardware devices.
    /// </summary>
    public interface IDeviceListViewModel
    {
        ObservableCollection<GenericOutputDeviceViewModel> GenericOutputDevices { get; }

        FilteredObservableCollection<GenericOutputDeviceViewModel> PresentHardwareOutputDevices { get; }

        FilteredObservableCollection<GenericOutputDeviceViewModel> GetFilteredPresentHardwareOutputDevices(Predicate<GenericOutputDeviceViewModel> predicate, params string[] observedProperties);

        GenericOutputDeviceViewModel GetOutputDevice(string outputId);

        FilteredObservableCollection<GenericInputDeviceViewModel> PresentHardwareInputDevices { get; }

        FilteredObservableCollection<ObvotoDeviceViewModel> PresentObvotoDevices { get; }

        ObvotoDeviceViewModel GetObvotoDeviceByXlrProOutputEndpointId(string endpointId);
    }

    /// <summary>
    /// How many XLR Pro devices are connected.
    /// </summary>
    public enum XLRProConnectionState
    {
        /// <summary>
        /// Values run from none, through some, to all connected.
        /// </summary>
        NoneConnected = 0,
        SomeConnected = 1,
        AllConnected = 2,
    }
}
