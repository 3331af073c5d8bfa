using System.Diagnostics.CodeAnalysis;

namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// A set of WaveCast routing resolutions for one engine phase and session.
/// </summary>
public sealed record WaveCastRoutingResolutionSet
{
    /// <summary>
    /// The resolutions in this set.
    /// </summary>
    public required List<WaveCastRoutingResolution> Resolutions { get; init; }

    /// <summary>
    /// The engine phase the set represents.
    /// </summary>
    public WaveCastRoutingResolutionPhase Phase { get; init; } = WaveCastRoutingResolutionPhase.Commit;

    /// <summary>
    /// Session id of the routing session this set belongs to.
    /// </summary>
    public string SessionId { get; init; } = string.Empty;
}
