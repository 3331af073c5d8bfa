/*
 * Input description identified only by a string FakeAppId.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IFakeAppInputDescription : IAsyncInputDescription, IGroupableItem
{
    string FakeAppId { get; }
}
