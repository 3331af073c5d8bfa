namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>
/// The speaker glyph (Segoe Fluent Icons) for a volume (0..1) and its mute state: crossed out while muted, else
/// with as many waves as the volume is loud.
/// </summary>
public static class MuteIconConverter
{
    private const string Mute = "\uE74F";
    private const string Volume0 = "\uE992";
    private const string Volume1 = "\uE993";
    private const string Volume2 = "\uE994";
    private const string Volume3 = "\uE995";

    public static string Convert(float volume, bool isMuted) => isMuted
        ? Mute
        : volume switch
        {
            <= 0 => Volume0,
            < 1f / 3 => Volume1,
            < 2f / 3 => Volume2,
            _ => Volume3,
        };
}
