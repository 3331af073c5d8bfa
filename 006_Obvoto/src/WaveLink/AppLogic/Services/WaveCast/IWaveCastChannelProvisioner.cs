/*
 * Creates a virtual input for a remote mix, attaches to an existing input, removes a channel, or
 * removes one session binding from its host channel. Creating and attaching both take the source
 * mix icon id.
 */
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// Creates and removes the local channels that receive Wave Cast streams.
/// </summary>
public interface IWaveCastChannelProvisioner
{
    IVirtualAudioInputModel CreateChannel(string sourceComputerName, string sourceRemoteMixId, string channelName, Guid sourceMixIconId);
    bool AttachToChannel(string sourceComputerName, string sourceRemoteMixId, string channelName, Guid sourceMixIconId, IVirtualAudioInputModel target);
    bool RemoveChannel(IVirtualAudioInputModel channel);
    void RemoveBinding(IVirtualAudioInputModel hostChannel, AudioAppModel waveCastSession);
}
