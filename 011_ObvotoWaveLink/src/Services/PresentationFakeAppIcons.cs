/*
 * Lets the user pick an image and stores a centered square copy in its own icon folder, returning
 * the stored path, or null when nothing was picked or storing failed.
 */
using Obvoto.WaveLink.Views.Soundboard;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Picks, stores and deletes presentation-mode fake-app icon images, square every time.
/// </summary>
internal sealed class PresentationFakeAppIcons(ILogger<PresentationFakeAppIcons> logger) : IPresentationFakeAppIcons
{
    private const string FolderName = "PresentationFakeAppIcons";

    public async Task<string?> PickAndStoreAsync()
    {
        var file = await SoundboardPickers.PickImageAsync(logger);

        if (file is null)
        {
            return null;
        }

        try
        {
            // Storage failures are logged with the picked file's path and become null instead of
            // being thrown.
            return await SoundboardArtworkStore.StoreCenteredSquareAsync(file, FolderName);
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Presentation mode: Could not store the fake app icon '{Path}'", file.Path);
            return null;
        }
    }

    public void Delete(string iconPath) => SoundboardArtworkStore.Delete(iconPath, FolderName);
}
