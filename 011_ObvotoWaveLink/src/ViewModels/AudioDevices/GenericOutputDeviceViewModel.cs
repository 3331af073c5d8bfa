/*
 * Adapts one output device for UI binding. Most read-only properties pass through to the device.
 * Name, Volume and IsMuted are cached observable copies, and changes to them are written back
 * through the generated change hooks at the end. Device PropertyChanged events are queued on the
 * dispatcher before they update those copies or re-raise the matching notifications, so bound
 * views see them on the UI thread. Call Dispose to detach from the device.
 */
using System;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Utility;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.ViewModels.AudioDevices;

public sealed partial class GenericOutputDeviceViewModel : ObservableObject, IOutputDeviceRowViewModel, IOutputVolume, IOutputDeviceCandidate, IDisposable
{
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IOutputDevice _outputDevice;

    public string DeviceId => _outputDevice.DeviceId;

    public string FriendlyName => _outputDevice.FriendlyName;

    public bool IsPresent => _outputDevice.IsPresent;

    public bool IsEnabled
    {
        get => _outputDevice.IsEnabled;
        set => _outputDevice.IsEnabled = value;
    }

    public AudioDeviceType DeviceType => _outputDevice.DeviceType;

    public bool IsPresentationFakeDevice => PresentationFakeDeviceIdentity.IsFakeEndpointId(DeviceId);

    /// <summary>
    /// Falls back to NoWaveDevice when the device has no model.
    /// </summary>
    public WaveDeviceType WaveDeviceType => _outputDevice.AudioDeviceModel?.WaveDeviceType ?? WaveDeviceType.NoWaveDevice;

    public AudioLevel AudioLevel
    {
        get
        {
            // With no model, or all-default peaks, the default level is returned unmapped.
            // Otherwise each channel is mapped separately through MapLinearToNormalized.
            var linear = _outputDevice.AudioDeviceModel?.PeakValues ?? default;
            if (linear == default)
            {
                return linear;
            }

            return new AudioLevel(AudioMixUtility.MapLinearToNormalized(linear.Left, -60f), AudioMixUtility.MapLinearToNormalized(linear.Right, -60f));
        }
    }

    public AudioDeviceInfo AudioDeviceInfo
    {
        get
        {
            var model = _outputDevice.AudioDeviceModel;
            // Without a model, the info is built from the cached Name, which may differ from the
            // device's own name, and from the fallback WaveDeviceType.
            return model is null ? new AudioDeviceInfo(DeviceId, Name, DeviceType, WaveDeviceType) : AudioDeviceInfo.New(model);
        }
    }

    public IOAudioDeviceInformation IOAudioDeviceInfo => IOAudioDeviceInformation.Create(_outputDevice);

    [ObservableProperty]
    private string _name;

    [ObservableProperty]
    private float _volume;

    [ObservableProperty]
    private bool _isMuted;

    [ObservableProperty]
    private bool _isSelectedMainOutputDevice;

    public bool IsVirtualMixOutput { get; set; }

    public IOutputDevice OutputDevice => _outputDevice;

    public GenericOutputDeviceViewModel(IOutputDevice outputDevice, IDispatcherQueueWrapper dispatcher)
    {
        _outputDevice = outputDevice;
        _dispatcher = dispatcher;
        // Writes the backing fields directly so the generated setters and their change hooks don't
        // run and push these values straight back to the device.
        _name = outputDevice.Name;
        _volume = outputDevice.Volume;
        _isMuted = outputDevice.IsMuted;

        _outputDevice.PropertyChanged += OnOutputDevicePropertyChanged;
    }

    private void OnOutputDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // The lambda captures e and reads the device's current value when it runs. The result of
        // TryEnqueue is ignored, so an event that can't be queued is dropped.
        _dispatcher.TryEnqueue(new DispatcherQueueHandler(() =>
        {
            switch (e.PropertyName)
            {
                case nameof(IOutputDevice.Volume):
                    Volume = _outputDevice.Volume;
                    break;
                case nameof(IOutputDevice.IsMuted):
                    IsMuted = _outputDevice.IsMuted;
                    break;
                case nameof(IOutputDevice.IsPresent):
                    // DeviceType, WaveDeviceType and AudioDeviceInfo also read from the device, so
                    // they are re-announced here as well.
                    OnPropertyChanged(nameof(IsPresent));
                    OnPropertyChanged(nameof(DeviceType));
                    OnPropertyChanged(nameof(WaveDeviceType));
                    OnPropertyChanged(nameof(AudioDeviceInfo));
                    break;
                case nameof(IOutputDevice.IsEnabled):
                    // IsEnabled has no cached copy, so only a notification is raised.
                    OnPropertyChanged(nameof(IsEnabled));
                    break;
                case nameof(IOutputDevice.Name):
                    Name = _outputDevice.Name;
                    break;
                case nameof(IOutputDevice.FriendlyName):
                    OnPropertyChanged(nameof(FriendlyName));
                    break;
                case nameof(IOutputDevice.AudioDeviceModel):
                    OnPropertyChanged(nameof(DeviceType));
                    OnPropertyChanged(nameof(WaveDeviceType));
                    break;
            }
        }));
    }

    public void Dispose()
    {
        // Events already queued on the dispatcher can still run after this.
        _outputDevice.PropertyChanged -= OnOutputDevicePropertyChanged;
    }

    partial void OnNameChanged(string value) => _outputDevice.Name = value;

    /// <summary>
    /// When a device change sets Volume here, this hook writes the value the device already holds
    /// back to it.
    /// </summary>
    partial void OnVolumeChanged(float value) => _outputDevice.Volume = value;

    partial void OnIsMutedChanged(bool value) => _outputDevice.IsMuted = value;
}
