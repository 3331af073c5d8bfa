namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;


/// <summary>
/// Converts imported sounds to WAV where playback or trimming needs it.
/// </summary>
public interface ISoundConversionService
{
    bool CanConvert(string filePath);
    bool RequiresWavForTrim(string filePath);
    Task<string?> ConvertToWavAsync(string sourcePath, CancellationToken cancellationToken);
}
