namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Which staging surface is currently active while resolving routing.
/// </summary>
public enum WaveCastRoutingResolutionPhase
{
    /// <summary>
    /// Propose comes before Commit.
    /// </summary>
    Propose = 0,
    Commit = 1
}
