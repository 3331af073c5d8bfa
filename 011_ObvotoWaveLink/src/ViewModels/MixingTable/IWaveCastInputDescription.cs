/*
 * Input description for a mix from another computer, carrying source names, mix id and routing
 * flag.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IWaveCastInputDescription : IAsyncInputDescription, IGroupableItem
{
    string SourceComputerName { get; }

    string SourceMixId { get; }

    string MixName { get; }

    bool IsRouted { get; }
}
