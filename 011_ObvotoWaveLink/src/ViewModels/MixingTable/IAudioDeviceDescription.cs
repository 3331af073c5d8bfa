/*
 * Pairs the async input description and groupable-item contracts with one AudioDeviceInfo record.
 */
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IAudioDeviceDescription : IAsyncInputDescription, IGroupableItem
{
	AudioDeviceInfo AudioDevice { get; }
}
