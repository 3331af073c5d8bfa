namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Signal describing how a routing session ended.
/// </summary>
public sealed record WaveCastRoutingSessionSignal
{
    /// <summary>
    /// Session id the outcome applies to.
    /// </summary>
    public required string SessionId { get; init; }

    /// <summary>
    /// The closed reason the session ended under.
    /// </summary>
    public required WaveCastRoutingSessionOutcome Outcome { get; init; }
}
