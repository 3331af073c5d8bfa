/*
 * Declares the categories used to group input candidates. It also declares the contract an input
 * channel exposes to views: its attached inputs, level, presence, volume and mute, hardware mute
 * and interactivity flags, source labels, and effects state.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

/// <summary>
/// Implicit values run from 0 to 6 in declaration order, so default(InputGroupType) is
/// HardwareDevices.
/// </summary>
public enum InputGroupType
{
    HardwareDevices,
    ActiveApps,
    SuggestedApps,
    InstalledApps,
    TransferFromOtherChannel,
    WaveCastPeers,
    WaveLinkFeatures
}

/// <summary>
/// Only InputChannelVolume and IsMuted are writable here; every other member is get-only.
/// </summary>
public interface IMixingTableInputChannelViewModel : INotifyPropertyChanged
{
    string Id { get; }
    string Name { get; }
    Guid SelectedIcon { get; }
    ObservableCollection<IAsyncInputDescription> InputChannels { get; }
    InputPresence Presence { get; }
    AudioLevel AudioLevel { get; }
    float InputChannelVolume { get; set; }
    bool IsMuted { get; set; }
    bool IsObvotoDeviceHardwareInputMuted { get; }
    bool IsChannelInteractive { get; }
    string WaveCastSourceLabel { get; }
    string WaveCastLoopHeldSourceLabel { get; }
    bool HasWindowsAudioEnhancements { get; }
    ICommand OpenWindowsAudioSettingsCommand { get; }

    bool ShowEffectsButton { get; }
    bool IsAnyEffectActive { get; }
    bool OpensDialogOnEffectsTab { get; }
}
