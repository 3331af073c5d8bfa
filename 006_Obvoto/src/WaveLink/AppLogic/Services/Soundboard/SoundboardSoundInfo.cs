using Obvoto.WaveLink.AppLogic.Models.Soundboard;

namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>
/// Holds detailed information about a sound on the soundboard.
/// </summary>
/// <param name="Id">The id of the sound.</param>
/// <param name="FriendlyName">The name of the sound.</param>
/// <param name="CategoryId">The category of the sound, or null when it has none.</param>
/// <param name="Artwork">The artwork of the sound.</param>
/// <param name="IsPlaying">Whether the sound is currently playing.</param>
public record SoundboardSoundInfo(
    string Id,
    string FriendlyName,
    Guid? CategoryId,
    SoundArtwork Artwork,
    bool IsPlaying);
