namespace Obvoto.Prompter.Configuration;

/// <summary>
/// Immutable record representing chat control settings.
/// Controls behavior and display of chat features.
/// </summary>
internal record ChatControlsRecord(
    bool ShowTimestamps = true,
    bool ShowPlatformBadges = true,
    bool ShowAlternatingBackgrounds = false,
    bool ShowOverlay = true,
    bool SevenTvEmotesEnabled = false,
    bool BttvEmotesEnabled = false,
    bool FfzEmotesEnabled = false,
    bool AnimatedEmotesEnabled = true,
    bool ShowGifs = true)
{
    /// <summary>
    /// Each read builds a new instance from the parameter defaults; the three extra emote sources
    /// start disabled.
    /// </summary>
    internal static ChatControlsRecord Default => new();
}
