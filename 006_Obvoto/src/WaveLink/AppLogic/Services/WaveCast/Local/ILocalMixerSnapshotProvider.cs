namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Local;

using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Builds the snapshots of the local mixer that are sent to the Wave Cast peer.
/// </summary>
public interface ILocalMixerSnapshotProvider
{
    RemoteMixerSnapshot BuildMixerSnapshot();
    Task<IReadOnlyList<RemoteProcessDto>> BuildAvailableProcesses();
    IReadOnlyList<RemoteAudioDeviceDto> BuildAvailableInputDevices();
}
