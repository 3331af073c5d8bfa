namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Per-row choice inside <see cref="WaveCastRoutingResolutionPhase.Commit"/>. <see cref="Unresolved"/> is the initial state.
/// </summary>
public enum WaveCastRoutingResolutionChoice
{
    /// <summary>
    /// Zero, so new rows start Unresolved.
    /// </summary>
    Unresolved = 0,
    Keep = 1,
    Drop = 2
}
