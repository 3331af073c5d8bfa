/*
 * An output device offered for assignment, identified by its friendly name.
 */
using System.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IOutputDeviceCandidate : INotifyPropertyChanged
{
    string FriendlyName { get; }
}
