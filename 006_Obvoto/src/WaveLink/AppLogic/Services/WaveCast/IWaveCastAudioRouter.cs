/*
 * Brings streams from a remote computer's mix into local channels. A manual receive stream is
 * keyed by source computer and mix id. It can be attached to or moved into an existing virtual
 * input, or moved into a new channel. Routing keys are released by set or all at once.
 */
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// Routes the audio streams of Wave Cast mixes into local channels.
/// </summary>
public interface IWaveCastAudioRouter : IDisposable
{
    void ExpectRouted(string sourceComputerName, string sourceMixId);
    bool TryAddManualReceiveStream(string sourceComputerName, string sourceRemoteMixId, string channelName);
    bool AttachToChannel(string sourceComputerName, string sourceRemoteMixId, string channelName, IVirtualAudioInputModel target);
    bool MoveToChannel(string sourceComputerName, string sourceRemoteMixId, string channelName, IVirtualAudioInputModel target);
    bool MoveToNewChannel(string sourceComputerName, string sourceRemoteMixId, string channelName);
    void RemoveManualReceiveStream(string sourceComputerName, string sourceRemoteMixId);
    void ReleaseRoutingKeys(IReadOnlySet<WaveCastStreamKey> streamKeys);
    void ReleaseAllRoutingKeys();
}
