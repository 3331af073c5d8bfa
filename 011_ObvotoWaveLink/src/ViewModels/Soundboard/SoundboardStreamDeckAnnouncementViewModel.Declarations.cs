using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.WaveLink.Services.StreamDeck;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

/// <summary>
/// A minimal stand-in for a sound pad, used for the Stream Deck announcement preview image.
/// </summary>
/// <param name="Emoji">The pad's emoji badge.</param>
/// <param name="ImagePath">The pad's image file, or <see langword="null"/> when it has no image and should fall back to its emoji.</param>
internal sealed record SoundboardDemoSound(string Emoji, string? ImagePath);

/// <summary>
/// Backs the Stream Deck announcement notice.
/// </summary>
/// <remarks>
/// Holds the featured pads' emoji/art (or <see cref="ExampleSounds"/> when there are none yet)
/// and offers a command that opens the Stream Deck app or its help page.
/// </remarks>
internal sealed partial class SoundboardStreamDeckAnnouncementViewModel
{
    private readonly IStreamDeckAppLauncher _streamDeckApp;
    private readonly IObvotoLinkService _links;

    /// <summary>Number of featured pads mirrored onto the notice's visuals.</summary>
    internal const int DemoSoundCount = 3;

    /// <summary>Hardcoded fallback emoji used when the user hasn't created any sound pads yet.</summary>
    private static readonly SoundboardDemoSound[] ExampleSounds =
    [
        new("📣", null),
        new("🥁", null),
        new("🔔", null),
    ];

    /// <summary>
    /// Builds the featured-sound samples from <paramref name="pads"/> (up to
    /// <see cref="DemoSoundCount"/> pads whose file isn't missing, filled up with
    /// <see cref="ExampleSounds"/>).
    /// </summary>
    public static IReadOnlyList<SoundboardDemoSound> DemoSoundsFrom(IEnumerable<SoundPadViewModel> pads)
    {
        // Pads whose file is missing are skipped before Take, so a missing pad never uses up one
        // of the three slots; an empty or all-missing sequence gives an empty list and the
        // examples fill in.
        var featured = pads
            .Where(p => !p.IsFileMissing)
            .Take(DemoSoundCount)
            .Select(p => new SoundboardDemoSound(p.Emoji, p.HasImage ? p.ImagePath : null))
            .ToList();

        // With one usable pad the result is that pad followed by the last two examples; with three
        // or more pads no examples are added, so the count is always DemoSoundCount.
        var merged = new List<SoundboardDemoSound>();
        merged.AddRange(featured);
        // Skip by the featured count keeps the total at three only because ExampleSounds holds
        // exactly DemoSoundCount entries; changing either one alone changes the length.
        merged.AddRange(ExampleSounds.Skip(featured.Count)); // featured sounds first, examples fill the rest.
        return [.. merged];
    }

    /// <summary>
    /// Sounds is stored as given and not padded here, so callers pass the output of DemoSoundsFrom
    /// to get the three-item layout.
    /// </summary>
    public SoundboardStreamDeckAnnouncementViewModel(IReadOnlyList<SoundboardDemoSound> sounds,
                                                     bool isStreamDeckInstalled,
                                                     IStreamDeckAppLauncher streamDeckApp,
                                                     IObvotoLinkService links)
    {
        _streamDeckApp = streamDeckApp;
        _links = links;
        Sounds = sounds;
        IsStreamDeckInstalled = isStreamDeckInstalled;
    }

    /// <summary>The featured-sound samples shown on the notice.</summary>
    public IReadOnlyList<SoundboardDemoSound> Sounds { get; }

    /// <summary>
    /// Whether the Stream Deck app is already installed.
    /// </summary>
    public bool IsStreamDeckInstalled { get; }

    /// <summary>
    /// Opens the installed Stream Deck app, or the Stream Deck help link when it isn't installed.
    /// </summary>
    [RelayCommand]
    private Task OpenStreamDeckAsync()
    {
        // The installed flag is fixed at construction, so the command keeps its choice even if the
        // app is installed or removed while the notice is open.
        return IsStreamDeckInstalled
            ? _streamDeckApp.OpenAsync()
            : _links.LaunchAsync("ewlhelp_streamdeck_app");
    }
}
