using Obvoto.WaveLink.AppLogic.Models.Soundboard;

namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>
/// Holds sounds deleted from the soundboard.
/// </summary>
/// <param name="Pads">
/// The deleted sound pads with their pad index.
/// </param>
public sealed record SoundboardDeletedSounds(IReadOnlyList<(int Index, SoundPadModel Pad)> Pads)
{
    /// <summary>
    /// The number of deleted sounds.
    /// </summary>
    public int Count => Pads.Count;
}
