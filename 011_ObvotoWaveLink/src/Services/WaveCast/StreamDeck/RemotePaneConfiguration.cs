using System;

namespace Obvoto.WaveLink.Services.WaveCast.StreamDeck;

/// <summary>
/// Which channel-tile parts a remote push covers; an empty (None) part set pushes nothing.
/// </summary>
[Flags]
internal enum RemoteChannelParts
{
    /// <summary>
    /// None carries no bits, so it pushes nothing; test for parts with HasFlag or a mask, never by
    /// equality with a single flag.
    /// </summary>
    None = 0,
    Level = 1 << 0,
    Muted = 1 << 1,
    Mixes = 1 << 2,
    /// <summary>Identity: channel name, app id, and the routing input icon.</summary>
    Apps = 1 << 3,
    /// <summary>The effect flags shown in the pane.</summary>
    Effects = 1 << 4,
    /// <summary>
    /// All is the union of the five parts, so adding a new part requires adding it here too.
    /// </summary>
    All = Level | Muted | Mixes | Apps | Effects,
}

/// <summary>
/// Which mix-tile parts a remote push covers.
/// </summary>
[Flags]
internal enum RemoteMixParts
{
    /// <summary>
    /// Each part is one bit, so any combination fits in the value; All currently equals 7.
    /// </summary>
    None = 0,
    Level = 1 << 0,
    Muted = 1 << 1,
    Image = 1 << 2,
    All = Level | Muted | Image,
}
