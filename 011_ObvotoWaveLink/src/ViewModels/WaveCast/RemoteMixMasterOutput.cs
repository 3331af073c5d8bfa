/*
 * Exposes a remote mix's own volume and mute through the output-volume interface by forwarding
 * every read and write straight to the wrapped mix view model and relaying its change
 * notifications.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

internal sealed class RemoteMixMasterOutput : ObservableObject, IOutputVolume
{
    private readonly RemoteMixerMixViewModel _mix;

    public RemoteMixMasterOutput(RemoteMixerMixViewModel mix)
    {
        _mix = mix;
        _mix.PropertyChanged += OnMixPropertyChanged;
    }

    public float Volume
    {
        get => _mix.Volume;
        set => _mix.Volume = value;
    }

    public bool IsMuted
    {
        get => _mix.IsMuted;
        set => _mix.IsMuted = value;
    }

    private void OnMixPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only Volume and IsMuted changes are re-raised, under the same property name; other mix
        // properties are ignored.
        switch (e.PropertyName)
        {
            case nameof(RemoteMixerMixViewModel.Volume):
            case nameof(RemoteMixerMixViewModel.IsMuted):
                OnPropertyChanged(e.PropertyName);
                break;
        }
    }
}
