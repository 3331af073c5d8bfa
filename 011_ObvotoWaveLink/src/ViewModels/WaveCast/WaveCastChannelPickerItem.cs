using System.Collections.ObjectModel;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Read-only mirror of one audio source, used as the shared item VM for both the source column
/// and the add-source dropdown. Snapshot semantics — no change notifications.
/// </summary>
public sealed class WaveCastChannelPickerItem(
    string channelId,
    string name,
    Guid selectedIcon,
    ObservableCollection<IAsyncInputDescription> inputChannels,
    InputPresence presence)
{
    /// <summary>
    /// Values are fixed at construction; a changed source needs a new item, since the UI is not
    /// notified.
    /// </summary>
    public string ChannelId { get; } = channelId;
    public string Name { get; } = name;
    public Guid SelectedIcon { get; } = selectedIcon;
    /// <summary>
    /// The collection reference is shared, not copied, so changes made through it are visible to
    /// every holder.
    /// </summary>
    public ObservableCollection<IAsyncInputDescription> InputChannels { get; } = inputChannels;
    public InputPresence Presence { get; } = presence;

    /// <summary>
    /// When true, the source is shown as blocked.
    /// </summary>
    public bool IsBlocked { get; init; }
}
