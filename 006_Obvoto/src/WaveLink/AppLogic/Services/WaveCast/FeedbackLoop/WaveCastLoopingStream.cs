namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;

using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>A stream being rejected because it loops back through this machine.</summary>
/// <param name="Source">The looping stream.</param>
/// <param name="ChannelId">The channel receiving it.</param>
/// <param name="Path">The machines the loop runs through.</param>
public sealed record WaveCastLoopingStream(WaveCastStreamKey Source, string ChannelId, WaveCastLoopPath Path);
