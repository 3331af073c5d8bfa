using Obvoto.WaveLink.AppLogic.Models.Soundboard;

namespace Obvoto.WaveLink.Helpers;

/// <summary>
/// Reads a <c>wavelink://sound/load</c> link into the import it asks for. Whether the sound's source
/// is allowed is the caller's check, made after this one, so every address passes here.
/// </summary>
internal static class SoundboardDeepLinkParser
{
    /// <returns>The request, or null when the link carries no import of a supported sound.</returns>
    public static SoundboardDeepLinkRequest? Parse(Uri link)
        => SoundboardDeepLink.TryParse(link, _ => true, out var request, out _) ? request : null;
}
