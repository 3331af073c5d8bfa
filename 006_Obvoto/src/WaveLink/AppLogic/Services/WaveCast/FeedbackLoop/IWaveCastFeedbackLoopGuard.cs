using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;

/// <summary>
/// Finds the routings that would send a Wave Cast stream back to where it comes from.
/// </summary>
public interface IWaveCastFeedbackLoopGuard : IDisposable
{
    event EventHandler? Changed;
    event EventHandler? Reevaluated;
    bool ClosesFeedbackLoop(string inputId, string mixId);
    WaveCastLoopPath? FindCellLoopPath(string computerName, string channelId, string mixId);
    WaveCastLoopPath? FindBindingLoopPath(WaveCastStreamKey source, string targetComputerName, string targetChannelId);
    IReadOnlyList<WaveCastLoopingStream> GetLoopingInboundStreams();
}
