using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// Exchanges level meters with the connected Wave Cast peer: sends the local ones and raises the
/// peer's.
/// </summary>
public interface IRemoteLevelMeterService
{
    event EventHandler<RemoteLevelMeterSnapshot>? RemoteLevelMeterSnapshotReceived;
}
