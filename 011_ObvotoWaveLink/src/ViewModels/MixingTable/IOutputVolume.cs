/*
 * Minimal writable volume and mute pair shared by output rows.
 */
using System.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IOutputVolume : INotifyPropertyChanged
{
    float Volume { get; set; }
    bool IsMuted { get; set; }
}
