using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>
/// What a pad shows on its surface, chosen in the pad's settings.
/// Either an emoji glyph or an image copy: a pad with nothing chosen
/// shows the default glyph, so the surface is never a hole.
/// </summary>
public class SoundArtwork
{
    public const string DefaultEmoji = "📣";

    /// <summary>The emoji shown on the surface; null when the pad shows an image.</summary>
    public string? Emoji { get; set; }

    /// <summary>The file name of the image copy inside the pad-artwork store; null when the pad shows an emoji.</summary>
    public string? ImagePath { get; set; }

    /// <summary>The name of the image's source, when one is known.</summary>
    public string? ImageSourceName { get; set; }

    /// <summary>
    /// Derived from the path alone and left out of the saved JSON.
    /// </summary>
    [JsonIgnore] public bool HasImage => !string.IsNullOrEmpty(ImagePath);

    /// <summary>
    /// A fresh instance on every read, so changing one pad's default artwork never changes
    /// another's.
    /// </summary>
    public static SoundArtwork Default => new() { Emoji = DefaultEmoji };

    public static SoundArtwork FromEmoji(string emoji) => new() { Emoji = emoji };

    public static SoundArtwork FromImage(string imagePath, string? sourceName = null) => new()
    {
        ImagePath = imagePath,
        ImageSourceName = sourceName,
    };
}
