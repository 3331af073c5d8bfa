namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>
/// Root configuration for the soundboard.
/// </summary>
public class SoundboardConfiguration
{
    /// <summary>
    /// Also the colour CreateEmptyPad gives every new pad.
    /// </summary>
    public const string DefaultPadColorHex = "#3B82F6";

    public List<SoundPadModel> Pads { get; set; } = [];

    public List<SoundCategoryModel> Categories { get; set; } = [];

    public int MasterVolume { get; set; } = 80;

    public bool AllowMultiplePlayback { get; set; } = true;

    public bool GlobalHotkeysEnabled { get; set; } = true;

    /// <summary>
    /// The mixer input the soundboard writes to. Null until the user picks one.
    /// </summary>
    public string? OutputInputName { get; set; }

    /// <summary>The SDK id of <see cref="OutputInputName"/>, which survives the user renaming the input.</summary>
    public string? OutputInputId { get; set; }

    /// <summary>
    /// Whether the uncategorised pads are tucked away on their own — they are the one part of the grid
    /// that is not behind a category card, so this is the only place their collapsed state lives.
    /// </summary>
    public bool IsUncategorisedCollapsed { get; set; }

    /// <summary>
    /// Every default lives in the property initialisers: no pads, no categories, volume 80,
    /// multiple playback and global hotkeys on.
    /// </summary>
    public static SoundboardConfiguration CreateDefault() => new();

    /// <summary>
    /// Each empty pad gets a new Guid, so pads made for the same index are still told apart by Id.
    /// </summary>
    public static SoundPadModel CreateEmptyPad(int padIndex) => new()
    {
        Id = Guid.NewGuid(),
        PadIndex = padIndex,
        ColorHex = DefaultPadColorHex,
        Mode = SoundPadPlaybackMode.PlayStop,
        Volume = 80,
    };
}
