/*
 * Declares both directions of the mixer link: five events raise what arrives from the peer, and
 * five push methods send to it. Only the config and control events carry the sender's name
 * alongside the payload; the command and list events carry the payload alone.
 */
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Transport;

/// <summary>
/// Sends the local mixer state to the Wave Cast peer and raises what the peer sends.
/// </summary>
public interface IRemoteMixerTransport : IDisposable
{
    event EventHandler<(string SenderName, RemoteMixerSnapshot Snapshot)>? MixerConfigReceived;
    event EventHandler<(string SenderName, RemoteMixerControlView Control)>? RemoteControlReceived;
    event EventHandler<RemoteMixerCommandDto>? RemoteCommandReceived;
    event EventHandler<IReadOnlyList<RemoteProcessDto>>? AvailableProcessesReceived;
    event EventHandler<IReadOnlyList<RemoteAudioDeviceDto>>? AvailableInputDevicesReceived;
    void PushLocalMixerConfig(RemoteMixerSnapshot snapshot);
    void PushLocalAvailableProcesses(IReadOnlyList<RemoteProcessDto> processes);
    void PushLocalAvailableInputDevices(IReadOnlyList<RemoteAudioDeviceDto> devices);
    void PushRemoteMixerControl(RemoteMixerSnapshot snapshot);
    void PushRemoteMixerCommand(RemoteMixerCommandDto command);
}
