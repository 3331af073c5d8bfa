/*
 * Input description that carries an icon description in place of a device, app or model.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.Views.Resources.Icons;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IEmptyInputDescription : IAsyncInputDescription, IGroupableItem
{
    IIconDescription IconDescription { get; }
}
