/*
 * Wraps one IIOAudioDevice as a bindable view model with two-way sync for Name, Volume and
 * IsMuted. The constructor copies those three values into backing fields and subscribes to the
 * device's PropertyChanged event. Each notification is queued onto the dispatcher, where it either
 * copies the new value into the matching observable property or re-raises PropertyChanged for a
 * pass-through property. Setting Name, Volume or IsMuted, whether from a binding or from that
 * handler, runs the generated OnXChanged hooks, which write the value back to the device. The
 * device keeps a reference to the handler until Dispose detaches it.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.ViewModels.AudioDevices;

[WinRT.GeneratedBindableCustomProperty]
[SuppressMessage("Maintainability", "CA1515:Consider making public types internal")]
public sealed partial class GenericIODeviceViewModel : ObservableObject, IDisposable
{
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IIOAudioDevice _ioDevice;

    [ObservableProperty] private string _name;
    [ObservableProperty] private float _volume;
    [ObservableProperty] private bool _isMuted;

    public string DeviceId => _ioDevice.DeviceId;

    public string FriendlyName => _ioDevice.FriendlyName;

    public bool IsPresent => _ioDevice.IsPresent;

    /// <summary>
    /// Fall back to Unknown and NoWaveDevice while the device has no AudioDeviceModel; AudioLevel
    /// falls back to the struct's default value.
    /// </summary>
    public AudioDeviceType DeviceType => _ioDevice.AudioDeviceModel?.DeviceType ?? AudioDeviceType.Unknown;
    public WaveDeviceType WaveDeviceType => _ioDevice.AudioDeviceModel?.WaveDeviceType ?? WaveDeviceType.NoWaveDevice;
    public AudioLevel AudioLevel => _ioDevice.AudioDeviceModel?.PeakValues ?? default;

    /// <summary>
    /// Gets the underlying IO audio device. This should only be used for compatibility
    /// with code that still requires the IIOAudioDevice interface.
    /// </summary>
    public IIOAudioDevice IODevice => _ioDevice;

    public GenericIODeviceViewModel(IIOAudioDevice ioDevice, IDispatcherQueueWrapper dispatcher)
    {
        _ioDevice = ioDevice;
        _dispatcher = dispatcher;

        // Initialize properties
        _name = ioDevice.Name;
        // Writing the fields rather than the properties keeps the change hooks from pushing these
        // values straight back to the device during construction.
        _volume = ioDevice.Volume;
        _isMuted = ioDevice.IsMuted;
        
        // Subscribe to property changes from the device
        _ioDevice.PropertyChanged += OnIODevicePropertyChanged;
    }

    private void OnIODevicePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // The lambda reads the device when the dispatcher runs it, so it picks up the value
        // current at that moment rather than one captured with the event.
        _dispatcher.TryEnqueue(() =>
        {
            switch (e.PropertyName)
            {
                // These nameof values are the view model's own member names used as strings, so
                // they match only where the device raises the same property names. A presence
                // change also re-raises DeviceType and WaveDeviceType, since both are read through
                // AudioDeviceModel.
                case nameof(Volume):
                    Volume = _ioDevice.Volume;
                    break;
                case nameof(IsMuted):
                    IsMuted = _ioDevice.IsMuted;
                    break;
                case nameof(IsPresent):
                    OnPropertyChanged(nameof(IsPresent));
                    OnPropertyChanged(nameof(DeviceType));
                    OnPropertyChanged(nameof(WaveDeviceType));
                    break;
                case nameof(Name):
                    Name = _ioDevice.Name;
                    break;
                case nameof(FriendlyName):
                    OnPropertyChanged(nameof(FriendlyName));
                    break;
                case nameof(IIOAudioDevice.AudioDeviceModel):
                    OnPropertyChanged(nameof(DeviceType));
                    OnPropertyChanged(nameof(WaveDeviceType));
                    break;
            }
        });
    }

    partial void OnNameChanged(string value)
    {
        _ioDevice.Name = value;
    }

    partial void OnVolumeChanged(float value)
    {
        _ioDevice.Volume = value;
    }

    partial void OnIsMutedChanged(bool value)
    {
        _ioDevice.IsMuted = value;
    }

    public void Dispose()
    {
        // Detaches from the device event so the device no longer calls into this view model.
        _ioDevice.PropertyChanged -= OnIODevicePropertyChanged;
    }
}
