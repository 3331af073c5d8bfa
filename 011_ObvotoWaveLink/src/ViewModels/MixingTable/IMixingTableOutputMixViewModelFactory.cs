/*
 * Two ways to get an output mix view model: wrap an existing IAudioMixModel or create a new one.
 * Both receive the shared input-channel collection.
 */
using System.Collections.ObjectModel;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IMixingTableOutputMixViewModelFactory
{
    MixingTableOutputMixViewModel ExistingOutputMix(IAudioMixModel audioMixModel, ObservableCollection<MixingTableInputChannelViewModel> inputChannels);
    MixingTableOutputMixViewModel New(ObservableCollection<MixingTableInputChannelViewModel> inputChannels);
}
