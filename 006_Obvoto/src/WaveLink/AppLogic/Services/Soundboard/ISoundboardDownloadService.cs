
namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>
/// Downloads the sound and image of a soundboard deep link into the app's folders.
/// </summary>
public interface ISoundboardDownloadService
{
    Task<string> DownloadSoundAsync(Uri source, CancellationToken cancellationToken);
    Task<string> DownloadImageAsync(Uri source, CancellationToken cancellationToken);
    void Delete(string path);
}
