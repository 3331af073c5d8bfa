using System;
using System.Collections.ObjectModel;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.Views.Resources.Icons;

using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

/// <summary>
///     ViewModel representing a selectable audio output target for Soundboard playback.
///     Each <see cref="SoundboardOutputTargetItemViewModel" /> corresponds to a selectable mix in the WaveLink application.
///     This will be used when playing a sound from the Soundboard to determine which mixes the Soundboard can play on.
/// </summary>
public sealed class SoundboardOutputTargetItemViewModel
{
    public string Id { get; }

    public string Name { get; }

    public Guid SelectedIcon { get; }

    /// <summary>
    /// Holds the channel's own collection rather than a copy, so added inputs can change
    /// IconVisibility, though it is not re-raised here.
    /// </summary>
    public ObservableCollection<IAsyncInputDescription> InputChannels { get; }

    /// <summary>
    ///     Collapsed when the mix uses the default icon and has no input channels; visible otherwise.
    /// </summary>
    public Visibility IconVisibility => SelectedIcon == IconIds.DefaultInputId
                                        && !(InputChannels?.Count > 0)
        ? Visibility.Collapsed
        : Visibility.Visible;

    public SoundboardOutputTargetItemViewModel(string id,
        string name,
        MixingTableInputChannelViewModel channel)
    {
        Id = id;
        Name = name;
        // A null channel falls back to the default icon, which keeps IconVisibility collapsed
        // unless inputs exist.
        SelectedIcon = channel?.SelectedIcon ?? IconIds.DefaultInputId;
        // Stays null when channel is null; IconVisibility tolerates that through its
        // null-conditional count check.
        InputChannels = channel?.InputChannels;
    }
}
