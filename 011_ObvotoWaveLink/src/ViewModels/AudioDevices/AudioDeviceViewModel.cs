/*
 * Wraps one audio endpoint's information for display. It exposes the endpoint's friendly name as
 * an observable property and its endpoint id as Id. It also checks whether this endpoint is the
 * selected main output, by looking up MainOutputDeviceViewModel in the application's service
 * container.
 */
using Microsoft.Extensions.DependencyInjection;
using Obvoto.BaseClasses.WinUI;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.IODevices;

namespace Obvoto.WaveLink.ViewModels.AudioDevices;

public partial class AudioDeviceViewModel : ObservableObject
{
    [ObservableProperty]
    private string _name;

    public string Id => IOAudioDeviceInfo.EndpointId;
    /// <summary>
    /// Calls Convert again on every read, always passing AudioDeviceType.Unknown and
    /// WaveDeviceType.NoWaveDevice.
    /// </summary>
    public AudioDeviceInfo AudioDeviceInfo => IOAudioDeviceInfo.Convert(AudioDeviceType.Unknown, WaveDeviceType.NoWaveDevice);
    public IOAudioDeviceInformation IOAudioDeviceInfo { get; }

    public bool IsSelectedMainOutputDevice
    {
        get
        {
            // Resolved from the container on each read. The property is false when no main output
            // is selected.
            var mainOutputDeviceViewModel = ApplicationBase.Current.Services.GetRequiredService<MainOutputDeviceViewModel>();
            return mainOutputDeviceViewModel.SelectedOutputDevice is not null && mainOutputDeviceViewModel.SelectedOutputDevice.DeviceId == Id;
        }
    }

    public AudioDeviceViewModel(IOAudioDeviceInformation ioAudioDeviceInformation)
    {
        IOAudioDeviceInfo = ioAudioDeviceInformation;
        _name = ioAudioDeviceInformation.FriendlyName;
    }
}
