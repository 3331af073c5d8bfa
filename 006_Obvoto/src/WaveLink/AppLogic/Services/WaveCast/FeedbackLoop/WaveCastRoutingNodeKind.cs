namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;

/// <summary>
/// A node of the Wave Cast routing graph is either a channel or a mix of some computer.
/// </summary>
public enum WaveCastRoutingNodeKind
{
    Channel,
    Mix,
}
