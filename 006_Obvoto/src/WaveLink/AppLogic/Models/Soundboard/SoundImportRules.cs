namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>
/// What may be put on a pad, drop zone, or pack entry — one definition, so the details view,
/// the drop zone, Explore and the file dialog can never drift apart.
/// </summary>
public static class SoundImportRules
{
    /// <summary>The largest file a pad will take: 50 MB.</summary>
    public const long MaxFileBytes = 50L * 1024 * 1024;

    /// <summary>
    /// The audio types a pad can play — a broad shared list, so a sound downloaded from a
    /// sharing site always has somewhere it can land.
    /// </summary>
    public static readonly string[] SupportedExtensions =
        [".mp3", ".wav", ".ogg", ".m4a", ".aac", ".flac", ".wma"];

    /// <summary>
    /// Path.GetExtension keeps the dot and only the last one, so "song.MP3" passes and
    /// "song.mp3.txt" does not.
    /// </summary>
    public static bool IsSupportedExtension(string fileName) =>
        SupportedExtensions.Contains(Path.GetExtension(fileName), StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// True for the files a folder often holds that are not sounds at all — a macOS
    /// companion such as <c>._pop.mp3</c>, or any file starting with a dot.
    /// </summary>
    public static bool IsHidden(string fileName) => Path.GetFileName(fileName).StartsWith('.');

    /// <summary>Why a file may not be put on a pad, or <see cref="SoundImportRejection.None"/> when it may.</summary>
    public static SoundImportRejection Check(string fileName, long sizeBytes)
    {
        // The type is checked before size, so a large non-audio file reports NotAudio.
        if (!IsSupportedExtension(fileName))
        {
            return SoundImportRejection.NotAudio;
        }

        return sizeBytes > MaxFileBytes ? SoundImportRejection.TooLarge : SoundImportRejection.None;
    }

    /// <summary>The name a button takes when given a file with no label: the file's name, extension removed.</summary>
    public static string DefaultName(string filePath) => Path.GetFileNameWithoutExtension(filePath);
}
