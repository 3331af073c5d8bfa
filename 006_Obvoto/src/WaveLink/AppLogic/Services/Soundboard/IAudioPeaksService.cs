using Obvoto.WaveLink.AppLogic.Models.Soundboard;

namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>
/// Reads the waveform peaks of a sound file for the soundboard.
/// </summary>
public interface IAudioPeaksService
{
    Task<AudioPeaksResult> GetPeaksAsync(string? filePath, CancellationToken cancellationToken = default);
}
