/*
 * Top-level mixing-table contract. It has read-only lists of mix and channel settings,
 * availability flags with labels and commands for adding, delete commands, and index-based moves.
 * It also inherits the input aggregator members.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IMixingTableViewModel : IAsyncInputAggregator, INotifyPropertyChanged
{
    IReadOnlyList<IOutputMixSettingsViewModel> OutputMixList { get; }
    IReadOnlyList<IInputChannelSettingsViewModel> InputChannelList { get; }
    bool CanAddOutputMix { get; }
    string AddOutputMixText { get; }
    ICommand TryAddOutputMixCommand { get; }
    bool CanAddInputChannel { get; }
    string InputChannelButtonLabel { get; }
    ICommand TryAddInputChannelCommand { get; }
    ICommand DeleteOutputMixCommand { get; }
    ICommand DeleteInputChannelCommand { get; }

    /// <summary>
    /// Takes the item's current index and its target index within the corresponding list.
    /// </summary>
    void MoveOutputMix(int oldIndex, int newIndex);
    void MoveInputChannel(int oldIndex, int newIndex);

    bool ScrollsToAddedItems { get; }
}
