/*
 * Holds the receiving half of the mixer exchange: one event per kind of peer payload, the latest
 * snapshot, and Reset. Its five events match those of IRemoteMixerSyncService in name and type.
 */
namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Inbound;

using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using System.Collections.Generic;
using System;

/// <summary>
/// The latest mixer state received from the connected Wave Cast peer.
/// </summary>
public interface IRemoteMixerStateStore : IDisposable
{
    event EventHandler<RemoteMixerSnapshot>? RemoteMixerSnapshotReceived;
    event EventHandler<RemoteMixerControlView>? RemoteMixerControlReceived;
    event EventHandler<RemoteMixerCommandDto>? RemoteMixerCommandReceived;
    event EventHandler<IReadOnlyList<RemoteProcessDto>>? RemoteAvailableProcessesReceived;
    event EventHandler<IReadOnlyList<RemoteAudioDeviceDto>>? RemoteAvailableInputDevicesReceived;
    RemoteMixerSnapshot? LatestRemoteSnapshot { get; }
    void Reset();
}
