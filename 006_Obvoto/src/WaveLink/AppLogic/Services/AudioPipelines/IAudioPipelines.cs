/*
 * Declares the contract for creating and deleting audio pipelines, each keyed by a source device
 * id and a sink device id. Every overload that takes an IAudioDeviceInfo only reads its Id and
 * forwards to the string-id member, so an implementation supplies just the string versions and the
 * recovery members.
 */
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPipelines;

public interface IAudioPipelines
{
    bool CreatePipeline(string sourceDeviceId, string sinkDeviceId);

    /// <summary>
    /// Default body: a null device throws NullReferenceException on reading Id, before the string
    /// overload runs.
    /// </summary>
    bool CreatePipeline(IAudioDeviceInfo sourceDevice, IAudioDeviceInfo sinkDevice)
        => CreatePipeline(sourceDevice.Id, sinkDevice.Id);
    bool CreatePipeline(string sourceDeviceId, IAudioDeviceInfo sinkDevice)
        => CreatePipeline(sourceDeviceId, sinkDevice.Id);
    bool CreatePipeline(IAudioDeviceInfo sourceDevice, string sinkDeviceId)
        => CreatePipeline(sourceDevice.Id, sinkDeviceId);
    
    bool DeletePipeline(string sourceDeviceId, string sinkDeviceId);
    bool DeletePipeline(IAudioDeviceInfo sourceDevice, IAudioDeviceInfo sinkDevice)
        => DeletePipeline(sourceDevice.Id, sinkDevice.Id);
    bool DeletePipeline(string sourceDeviceId, IAudioDeviceInfo sinkDevice)
        => DeletePipeline(sourceDeviceId, sinkDevice.Id);
    bool DeletePipeline(IAudioDeviceInfo sourceDevice, string sinkDeviceId)
        => DeletePipeline(sourceDevice.Id, sinkDeviceId);

    /// <summary>
    /// These three members have no default bodies, so every implementer must define them.
    /// </summary>
    long BeginRecoveryEpoch();
    bool DeleteStalePipeline(string sourceDeviceId, string sinkDeviceId);
    void TeardownForRestart();

    /// <summary>
    /// Resolves through Id to the string-id DeleteStalePipeline, like the other device overloads.
    /// </summary>
    bool DeleteStalePipeline(IAudioDeviceInfo sourceDevice, IAudioDeviceInfo sinkDevice)
        => DeleteStalePipeline(sourceDevice.Id, sinkDevice.Id);
    bool DeleteStalePipeline(IAudioDeviceInfo sourceDevice, string sinkDeviceId)
        => DeleteStalePipeline(sourceDevice.Id, sinkDeviceId);
}
