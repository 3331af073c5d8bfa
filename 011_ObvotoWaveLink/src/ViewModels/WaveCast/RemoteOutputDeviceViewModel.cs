/*
 * Holds one remote output device's volume, mute and presence within a mix, and turns user edits
 * into remote mixer commands pushed through the mix's parent. Values set from the constructor or
 * from ApplySnapshot are assigned inside an apply scope, so they update bindings without sending a
 * command back to the remote side.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Per-mix remote output device row. Volume and mute are both editable — per-device volume/mute
/// lives specifically at the (Mix × OutputDevice) level.
/// </summary>
public sealed partial class RemoteOutputDeviceViewModel : ObservableObject, IOutputDeviceRowViewModel, IOutputVolume
{
    private readonly RemoteMixerMixViewModel _mixVm;
    private readonly SnapshotApplyScope _applying = new();
    private bool _isMuted;

    [ObservableProperty] private string _deviceId = string.Empty;
    [ObservableProperty] private string _friendlyName = string.Empty;
    [ObservableProperty] private bool _isPresent = true;
    private float _volume = 1f;

    bool IOutputDeviceRowViewModel.IsVirtualMixOutput => false;

    public RemoteOutputDeviceViewModel(RemoteAudioDeviceDto dto, RemoteMixerMixViewModel mixVm)
    {
        _mixVm = mixVm;

        // The scope covers all initial assignments, so constructing a row never pushes commands.
        using var _ = _applying.Begin();
        DeviceId = dto.Id;
        FriendlyName = dto.Name;
        Volume = dto.Volume;
        IsMuted = dto.IsMuted;
        IsPresent = dto.IsPresent;
    }

    public float Volume
    {
        get => _volume;
        set
        {
            // SetProperty returns false for an unchanged value, so repeating the same volume
            // neither notifies nor sends a command.
            if (!SetProperty(ref _volume, value)) return;
            if (_applying.IsActive) return;
            // DeviceId must already be set; for example, setting 0.5 pushes SetOutputDeviceVolume
            // with this mix's id, the device id and 0.5.
            _mixVm.Parent.PushCommand(RemoteMixerCommands.SetOutputDeviceVolume(_mixVm.Id, DeviceId, value));
        }
    }

    public bool IsMuted
    {
        get => _isMuted;
        set
        {
            if (!SetProperty(ref _isMuted, value)) return;
            if (_applying.IsActive) return;
            _mixVm.Parent.PushCommand(RemoteMixerCommands.SetOutputDeviceMute(_mixVm.Id, DeviceId, value));
        }
    }

    internal void ApplySnapshot(float volume, bool isMuted, bool isPresent)
    {
        using var _ = _applying.Begin();
        Volume = volume;
        IsMuted = isMuted;
        IsPresent = isPresent;
    }
}
