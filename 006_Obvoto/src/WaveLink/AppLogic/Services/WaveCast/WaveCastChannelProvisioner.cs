/*
 * Adds Wave Cast sources to the audio mixer and removes them again. CreateChannel asks the mixer
 * for a new Wave Cast input. AttachToChannel instead adds a session to a channel the caller
 * already holds; the session carries the source computer, the mix id and the icon. RemoveChannel
 * deletes a whole input by its id, while RemoveBinding drops only one session from its host
 * channel.
 */
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Microsoft.Extensions.Logging;
using System;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

internal sealed class WaveCastChannelProvisioner : IWaveCastChannelProvisioner
{
  private readonly IAudioMixer _audioMixer;
  private readonly ILogger<WaveCastChannelProvisioner> _logger;

  public WaveCastChannelProvisioner(
    IAudioMixer audioMixer,
    ILoggerFactory loggerFactory)
  {
    _audioMixer = audioMixer;
    _logger = loggerFactory.CreateLogger<WaveCastChannelProvisioner>();
  }

  public IVirtualAudioInputModel CreateChannel(
    string sourceComputerName,
    string sourceRemoteMixId,
    string channelName,
    Guid sourceMixIconId)
  {
    IVirtualAudioInputModel? channel = _audioMixer.AddWaveCastInput(
      channelName,
      sourceComputerName,
      sourceRemoteMixId,
      sourceMixIconId);

    // A null from the mixer means no software input slot was free; null! passes that null on, so
    // callers must check the result.
    if (channel == null)
    {
      _logger.LogWarning("Could not create Wave Cast channel '{Name}' from {Computer}:{MixId} — no software input slot available", channelName, sourceComputerName, sourceRemoteMixId);
      return null!;
    }

    _logger.LogInformation("Provisioned Wave Cast channel '{Name}' from {Computer}:{MixId} (endpoint {Endpoint}) with source mix icon {IconId}",
      channelName, sourceComputerName, sourceRemoteMixId, channel.DeviceId, sourceMixIconId);
    return channel;
  }

  public bool AttachToChannel(
    string sourceComputerName,
    string sourceRemoteMixId,
    string channelName,
    Guid sourceMixIconId,
    IVirtualAudioInputModel target)
  {
    // The session takes its display name from channelName and starts in the active state. It
    // carries the remote source in a WaveCastAppBinding, which RemoveBinding later reads for its
    // log.
    AudioAppModel waveCastSession = new(
      Obvoto.BaseClasses.Core.AppInfo.AppInfo.FromDisplayName(channelName),
      Windows.Win32.Media.Audio.AudioSessionState.AudioSessionStateActive,
      new WaveCastAppBinding(sourceComputerName, sourceRemoteMixId, sourceMixIconId));

    var added = target.AddAudioSession(waveCastSession);

    // When the target rejects the session, false is returned without any log entry.
    if (added)
    {
      _logger.LogInformation("Attached Wave Cast binding '{Name}' from {Computer}:{MixId} to channel {ChannelId}",
        channelName, sourceComputerName, sourceRemoteMixId, target.InputId);
    }

    return added;
  }

  public bool RemoveChannel(IVirtualAudioInputModel channel)
  {
    bool removed = _audioMixer.RemoveAudioInput(channel.InputId);

    if (!removed)
    {
      _logger.LogWarning("Could not remove Wave Cast channel {ChannelId}", channel.InputId);
    }

    return removed;
  }

  public void RemoveBinding(IVirtualAudioInputModel hostChannel, AudioAppModel waveCastSession)
  {
    hostChannel.RemoveAudioSession(waveCastSession);
    // The binding is read null-conditionally, so a session without one logs null values instead of
    // throwing.
    _logger.LogInformation("Removed Wave Cast binding from {Computer}:{MixId}",
      waveCastSession.WaveCastBinding?.SourceComputerName,
      waveCastSession.WaveCastBinding?.SourceRemoteMixId);
  }
}
