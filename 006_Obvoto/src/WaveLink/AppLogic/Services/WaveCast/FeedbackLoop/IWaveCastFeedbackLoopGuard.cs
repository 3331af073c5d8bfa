using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;

/// <summary>
/// Finds the routings that would send a Wave Cast stream back to where it comes from.
/// </summary>
public interface IWaveCastFeedbackLoopGuard : IFeedbackLoopGuard, IDisposable
{
    event EventHandler? Reevaluated;
    WaveCastLoopPath? FindCellLoopPath(string computerName, string channelId, string mixId);
    WaveCastLoopPath? FindBindingLoopPath(WaveCastStreamKey source, string targetComputerName, string targetChannelId);
    IReadOnlyList<WaveCastLoopingStream> GetLoopingInboundStreams();
}
