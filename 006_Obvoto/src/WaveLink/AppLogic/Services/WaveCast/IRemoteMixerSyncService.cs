using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// One entry point to the mixer exchange with the Wave Cast peer: what the peer sent, sending
/// commands and control views to it, and holding back or forcing the push of the local mixer.
/// </summary>
public interface IRemoteMixerSyncService
{
    event EventHandler<RemoteMixerSnapshot>? RemoteMixerSnapshotReceived;

    event EventHandler<RemoteMixerControlView>? RemoteMixerControlReceived;

    event EventHandler<RemoteMixerCommandDto>? RemoteMixerCommandReceived;

    event EventHandler<IReadOnlyList<RemoteProcessDto>>? RemoteAvailableProcessesReceived;

    event EventHandler<IReadOnlyList<RemoteAudioDeviceDto>>? RemoteAvailableInputDevicesReceived;

    RemoteMixerSnapshot? LatestRemoteSnapshot { get; }

    void PushRemoteMixerControl(RemoteMixerSnapshot snapshot);

    void PushRemoteMixerCommand(RemoteMixerCommandDto command);

    void SuppressConfigPush();

    void ResumeConfigPush();

    void SuspendConfigPushForRoutingHandshake();

    void ResumeConfigPushAfterRoutingHandshake();

    void ForceConfigDirty();
}
