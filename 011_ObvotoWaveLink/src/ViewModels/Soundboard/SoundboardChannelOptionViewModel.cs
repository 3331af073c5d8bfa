/*
 * Holds plain option models for soundboard pickers. A category option pairs an optional id with a
 * name. A channel option takes its kind, input id, name and enabled state, and derives its header,
 * selectable and creates-channel flags, its icon and its input-channel list from them and an
 * optional mixing-table channel. After construction only IsSelected can change, and it raises
 * change notifications.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.Views.Resources.Icons;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal sealed class SoundboardCategoryOptionViewModel
{
    public SoundboardCategoryOptionViewModel(Guid? id, string name)
    {
        Id = id;
        Name = name;
    }

    public Guid? Id { get; }

    public string Name { get; }
}

internal sealed partial class SoundboardChannelOptionViewModel : ObservableObject
{
    public SoundboardChannelOptionViewModel(SoundboardChannelOptionKind kind, string inputId, string name,
        MixingTableInputChannelViewModel channel = null, bool isEnabled = true)
    {
        Kind = kind;
        InputId = inputId;
        Name = name;
        IsEnabled = isEnabled;
        // The icon is shown for the soundboard option, and for an existing option only when it
        // carries an input id.
        HasChannelIcon = kind == SoundboardChannelOptionKind.Soundboard ||
                         (kind == SoundboardChannelOptionKind.Existing && inputId != null);
        // A supplied channel's icon wins; otherwise a soundboard option gets the soundboard input
        // icon and every other kind gets the default input icon.
        SelectedIcon = channel?.SelectedIcon ?? (kind == SoundboardChannelOptionKind.Soundboard
            ? AppLogicSettings.SoundboardInputIconId
            : IconIds.DefaultInputId);
        // Null when no channel is supplied.
        InputChannels = channel?.InputChannels;
    }

    public SoundboardChannelOptionKind Kind { get; }

    public string InputId { get; }

    public string Name { get; }

    public bool IsEnabled { get; }

    public bool IsHeader => Kind == SoundboardChannelOptionKind.MixesChannelsHeader;

    /// <summary>
    /// Header rows are never selectable, and neither are disabled options.
    /// </summary>
    public bool IsSelectable => !IsHeader && IsEnabled;

    /// <summary>
    /// AddNew always creates a channel; a Soundboard option does so only without an InputId. For
    /// example, Soundboard with a null id is true, and with an id set it is false.
    /// </summary>
    public bool CreatesChannel => Kind == SoundboardChannelOptionKind.AddNew ||
                                 (Kind == SoundboardChannelOptionKind.Soundboard && InputId == null);

    public bool ShowDescription { get; init; }

    public bool HasChannelIcon { get; }

    public Guid SelectedIcon { get; }

    public ObservableCollection<IAsyncInputDescription> InputChannels { get; }

    [ObservableProperty]
    public partial bool IsSelected { get; set; }
}
