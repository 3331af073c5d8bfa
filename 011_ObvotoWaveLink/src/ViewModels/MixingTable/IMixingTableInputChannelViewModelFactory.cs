/*
 * Factory contract with three entry points. It can add a virtual channel and return its
 * AudioInputId, add a hardware channel with no result, or wrap an existing IAudioInputModel. Each
 * entry point receives the output-mix collection.
 */
using System.Collections.ObjectModel;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IMixingTableInputChannelViewModelFactory
{
    AppLogic.Datatypes.AudioInputId AddVirtualInputChannel(IAsyncInputDescription inputDescription, ObservableCollection<MixingTableOutputMixViewModel> outputMixes);

    /// <summary>
    /// Accepts only the narrower IAudioDeviceDescription, so other description kinds cannot reach
    /// this path.
    /// </summary>
    void AddHardwareInputChannel(IAudioDeviceDescription inputDescription,
        ObservableCollection<MixingTableOutputMixViewModel> outputMixes);

    MixingTableInputChannelViewModel ExistingInputChannel(IAudioInputModel input, ObservableCollection<MixingTableOutputMixViewModel> outputMixList);
}
