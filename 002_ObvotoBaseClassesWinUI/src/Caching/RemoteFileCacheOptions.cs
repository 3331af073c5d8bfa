namespace Obvoto.BaseClasses.WinUI.Caching;

/// <summary>
/// Per-call policy for <see cref="IRemoteFileCache.EnsureAsync"/>. The URI shape picks the fetch
/// strategy: http(s) downloads via the injected <c>HttpClient</c>, <c>file://</c> is copied from the
/// local filesystem, and any other URI resolves from an existing local copy without fetching.
/// </summary>
/// <param name="SkipIfExists">
/// When <see langword="true"/> and the cached copy already exists, EnsureAsync returns immediately
/// without touching the network. Use for immutable URLs whose content is addressed by their path
/// (typically because the URL itself is versioned). Leave <see langword="false"/> for mutable URLs
/// like appcast feeds, where freshness is the point.
/// </param>
/// <param name="OverwriteExisting">
/// When <see langword="true"/> (the default), a fresh fetch replaces any existing copy. When
/// <see langword="false"/>, a fresh fetch fails if the cached file already exists — useful for
/// integrity-sensitive content that must be downloaded once and never silently replaced.
/// </param>
public sealed record RemoteFileCacheOptions
{
    /// <summary>
    /// When <see langword="true"/> and the cached copy already exists, EnsureAsync returns it
    /// immediately without touching the network. Use for immutable URLs whose content is
    /// addressed by its path (typically because the URL itself is versioned). Leave
    /// <see langword="false"/> for mutable URLs like appcast feeds, where freshness is the point.
    /// </summary>
    public bool SkipIfExists { get; init; }

    /// <summary>
    /// When <see langword="true"/> (the default), a fresh fetch replaces any existing copy. When
    /// <see langword="false"/>, a fresh fetch fails if the cached file already exists — useful for
    /// integrity-sensitive content that must be downloaded once and never silently replaced.
    /// </summary>
    public bool OverwriteExisting { get; init; } = true;
}
