/*
 * Wraps one IInputDevice as a bindable view model with two-way sync for Name, Volume and IsMuted,
 * whose backing fields are seeded from the device. Device PropertyChanged notifications are queued
 * on the dispatcher and copied into those properties, which in turn run the OnXChanged hooks that
 * write the values back to the device. IsEnabled, DeviceId, FriendlyName, IsPresent and the
 * device-type values read straight from the device, and the UI refreshes them only because the
 * handler re-raises PropertyChanged when the device reports a change. Dispose detaches the
 * handler.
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
public sealed partial class GenericInputDeviceViewModel : ObservableObject, IDisposable
{
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IInputDevice _inputDevice;

    [ObservableProperty] private string _name;
    [ObservableProperty] private float _volume;
    [ObservableProperty] private bool _isMuted;

    public string DeviceId => _inputDevice.DeviceId;

    public string FriendlyName => _inputDevice.FriendlyName;

    public bool IsPresent => _inputDevice.IsPresent;

    /// <summary>
    /// No backing field: the setter writes straight to the device and raises nothing itself, so a
    /// binding refreshes only once the device reports IsEnabled and the handler re-raises it.
    /// </summary>
    public bool IsEnabled
    {
        get => _inputDevice.IsEnabled;
        set => _inputDevice.IsEnabled = value;
    }

    /// <summary>
    /// Unlike WaveDeviceType, DeviceType comes from the device itself, yet it is still re-raised on
    /// AudioDeviceModel and IsPresent changes.
    /// </summary>
    public AudioDeviceType DeviceType => _inputDevice.DeviceType;
    public WaveDeviceType WaveDeviceType => _inputDevice.AudioDeviceModel?.WaveDeviceType ?? WaveDeviceType.NoWaveDevice;
    public AudioLevel AudioLevel => _inputDevice.AudioDeviceModel?.PeakValues ?? default;

    /// <summary>
    /// Gets the underlying input device. This should only be used for compatibility
    /// with code that still requires the IInputDevice interface.
    /// </summary>
    public IInputDevice InputDevice => _inputDevice;

    public GenericInputDeviceViewModel(IInputDevice inputDevice, IDispatcherQueueWrapper dispatcher)
    {
        _inputDevice = inputDevice;
        _dispatcher = dispatcher;

        // Initialize properties
        _name = inputDevice.Name;
        // Writing the fields rather than the properties keeps the change hooks from writing these
        // values back to the device during construction.
        _volume = inputDevice.Volume;
        _isMuted = inputDevice.IsMuted;

        // Subscribe to property changes from the device
        _inputDevice.PropertyChanged += OnInputDevicePropertyChanged;
    }

    private void OnInputDevicePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Queued so property writes and notifications happen on the dispatcher; the device is read
        // when the work item runs, not when the event fired.
        _dispatcher.TryEnqueue(() =>
        {
            switch (e.PropertyName)
            {
                // Keys use IInputDevice member names, so each case matches the device's own
                // property name.
                case nameof(IInputDevice.Volume):
                    Volume = _inputDevice.Volume;
                    break;
                case nameof(IInputDevice.IsMuted):
                    IsMuted = _inputDevice.IsMuted;
                    break;
                case nameof(IInputDevice.IsPresent):
                    OnPropertyChanged(nameof(IsPresent));
                    OnPropertyChanged(nameof(DeviceType));
                    OnPropertyChanged(nameof(WaveDeviceType));
                    break;
                case nameof(IInputDevice.IsEnabled):
                    OnPropertyChanged(nameof(IsEnabled));
                    break;
                case nameof(IInputDevice.Name):
                    Name = _inputDevice.Name;
                    break;
                case nameof(IInputDevice.FriendlyName):
                    OnPropertyChanged(nameof(FriendlyName));
                    break;
                case nameof(IInputDevice.AudioDeviceModel):
                    OnPropertyChanged(nameof(DeviceType));
                    OnPropertyChanged(nameof(WaveDeviceType));
                    break;
            }
        });
    }

    partial void OnNameChanged(string value)
    {
        _inputDevice.Name = value;
    }

    partial void OnVolumeChanged(float value)
    {
        _inputDevice.Volume = value;
    }

    partial void OnIsMutedChanged(bool value)
    {
        _inputDevice.IsMuted = value;
    }

    public void Dispose()
    {
        // Without this the device keeps the view model reachable through its event.
        _inputDevice.PropertyChanged -= OnInputDevicePropertyChanged;
    }
}
