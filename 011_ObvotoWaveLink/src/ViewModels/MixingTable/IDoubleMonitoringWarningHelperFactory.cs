/*
 * Factory contract with a single Create method. Create takes the input-channel and output-mix
 * observable collections and returns a DoubleMonitoringWarningHelper.
 */
using System.Collections.ObjectModel;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IDoubleMonitoringWarningHelperFactory
{
    DoubleMonitoringWarningHelper Create(ObservableCollection<MixingTableInputChannelViewModel> inputChannels,
        ObservableCollection<MixingTableOutputMixViewModel> outputMixes);
}
