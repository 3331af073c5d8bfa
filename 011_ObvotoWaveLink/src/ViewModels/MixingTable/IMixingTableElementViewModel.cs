/*
 * Describes one element where an input channel meets an output mix. It has a channel id, settable
 * volume and mute, level and presence, and read-only channel-wide mute and volume. It also holds a
 * reference back to its output mix, add and remove commands, ducking, and a low-latency monitoring
 * flag.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.ViewModels.Ducking;
using Obvoto.WaveLink.ViewModels.Misc;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IMixingTableElementViewModel : INotifyPropertyChanged
{
    string ChannelId { get; }
    /// <summary>
    /// Settable per element, unlike InputChannelVolume, which this contract exposes as read-only.
    /// </summary>
    float VolumeLevel { get; set; }
    bool IsInMix { get; }
    bool IsAddToMixBlocked { get; }
    AudioLevel AudioLevel { get; }
    bool IsMuted { get; set; }
    InputPresence Presence { get; }
    bool ChannelIsMuted { get; }
    bool ChannelIsDeviceHardwareMuted { get; }
    bool AlwaysShowSliders { get; }
    float InputChannelVolume { get; }
    IMixingTableOutputMixViewModel OutputMixViewModel { get; }
    IRelayCommand AddToMixCommand { get; }
    IRelayCommand RemoveFromMixCommand { get; }
    DuckingElementViewModel DuckingViewModel { get; }
    SupportedProperty<bool> LowLatencyMonitoring { get; }
    bool IsXLRProConnected { get;  }
}
