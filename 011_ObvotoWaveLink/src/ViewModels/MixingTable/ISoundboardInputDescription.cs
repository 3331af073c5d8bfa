namespace Obvoto.WaveLink.ViewModels.MixingTable;

/// <summary>
/// The soundboard as an input of a channel: it has no device or app behind it.
/// </summary>
public interface ISoundboardInputDescription : IAsyncInputDescription
{
}
