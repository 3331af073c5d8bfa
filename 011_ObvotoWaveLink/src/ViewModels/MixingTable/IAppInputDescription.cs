/*
 * Combines the async input description and groupable-item contracts with a single AudioAppModel
 * property.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IAppInputDescription : IAsyncInputDescription, IGroupableItem
{
    AudioAppModel AudioApp { get; }
}
