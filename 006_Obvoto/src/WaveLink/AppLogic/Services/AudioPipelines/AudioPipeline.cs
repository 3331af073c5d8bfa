using Obvoto.WaveLink.AppLogic.Models;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPipelines;

/// <summary>
/// The audio engine's pipelines that carry one endpoint's audio into another (a hardware input
/// into its sink, a mix into an output device), one per source and sink pair.
/// </summary>
/// <remarks>
/// Each pipeline remembers the recovery epoch it was created in. <see cref="BeginRecoveryEpoch"/>
/// (called when the system suspends or resumes) makes every pipeline created so far stale:
/// <see cref="DeleteStalePipeline"/> then removes only those, so a pipeline that was already
/// rebuilt after the resume survives a late recovery pass. Endpoint ids are compared without
/// regard to case.
/// </remarks>
internal sealed class AudioPipeline : IAudioPipelines
{
    private readonly IAudioEngine _audioEngine;
    private readonly ILogger<AudioPipeline> _logger;
    private readonly Lock _lock = new();
    private readonly Dictionary<(string Source, string Sink), (string PipelineId, long Epoch)> _pipelines = new(PairComparer.Instance);
    private long _epoch;

    public AudioPipeline(IAudioEngine audioEngine, ILogger<AudioPipeline> logger)
    {
        _audioEngine = audioEngine;
        _logger = logger;
    }

    /// <summary>
    /// Creates and starts the pipeline from source to sink. A pipeline that already runs for the
    /// pair in the current epoch is kept (true); a stale one is replaced. False when the engine
    /// gives no pipeline or does not start it.
    /// </summary>
    public bool CreatePipeline(string sourceDeviceId, string sinkDeviceId)
    {
        if (string.IsNullOrEmpty(sourceDeviceId) || string.IsNullOrEmpty(sinkDeviceId))
        {
            _logger.LogWarning("Pipeline not created: source {Source} or sink {Sink} is empty.", sourceDeviceId, sinkDeviceId);
            return false;
        }

        using (_lock.EnterScope())
        {
            var key = (sourceDeviceId, sinkDeviceId);
            if (_pipelines.TryGetValue(key, out var existing))
            {
                if (existing.Epoch == _epoch)
                {
                    return true;
                }

                // Created before the last suspend: its native pipeline may be dead, so it is
                // stopped and built again.
                StopQuietly(existing.PipelineId);
                _pipelines.Remove(key);
            }

            try
            {
                var pipelineId = _audioEngine.CreateAudioPipeline(sourceDeviceId, sinkDeviceId);
                if (string.IsNullOrEmpty(pipelineId))
                {
                    _logger.LogError("The audio engine created no pipeline from {Source} to {Sink}.", sourceDeviceId, sinkDeviceId);
                    return false;
                }

                if (!_audioEngine.StartAudioPipeline(pipelineId))
                {
                    _logger.LogError("Pipeline {PipelineId} from {Source} to {Sink} did not start.", pipelineId, sourceDeviceId, sinkDeviceId);
                    StopQuietly(pipelineId);
                    return false;
                }

                _pipelines[key] = (pipelineId, _epoch);
                _logger.LogInformation("Pipeline {PipelineId} from {Source} to {Sink} started.", pipelineId, sourceDeviceId, sinkDeviceId);
                return true;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Creating the pipeline from {Source} to {Sink} failed.", sourceDeviceId, sinkDeviceId);
                return false;
            }
        }
    }

    /// <summary>
    /// Stops the pair's pipeline. A pair without a pipeline has nothing to delete (true); false
    /// only when stopping it failed.
    /// </summary>
    public bool DeletePipeline(string sourceDeviceId, string sinkDeviceId)
    {
        using (_lock.EnterScope())
        {
            return DeleteLocked((sourceDeviceId, sinkDeviceId), onlyStale: false);
        }
    }

    /// <summary>
    /// Opens a new recovery epoch: every pipeline created before it counts as stale.
    /// </summary>
    public long BeginRecoveryEpoch()
    {
        using (_lock.EnterScope())
        {
            _epoch++;
            _logger.LogInformation("Pipeline recovery epoch {Epoch} begins; {Count} pipeline(s) are now stale.", _epoch, _pipelines.Count);
            return _epoch;
        }
    }

    /// <summary>
    /// Stops the pair's pipeline only if it was created before the current recovery epoch; a
    /// fresh pipeline or none is left alone (true).
    /// </summary>
    public bool DeleteStalePipeline(string sourceDeviceId, string sinkDeviceId)
    {
        using (_lock.EnterScope())
        {
            return DeleteLocked((sourceDeviceId, sinkDeviceId), onlyStale: true);
        }
    }

    /// <summary>
    /// Stops every pipeline before the audio engine restarts.
    /// </summary>
    public void TeardownForRestart()
    {
        using (_lock.EnterScope())
        {
            foreach (var (key, pipeline) in _pipelines)
            {
                _logger.LogInformation("Stopping pipeline {PipelineId} from {Source} to {Sink} for restart.", pipeline.PipelineId, key.Source, key.Sink);
                StopQuietly(pipeline.PipelineId);
            }

            _pipelines.Clear();
        }
    }

    private bool DeleteLocked((string Source, string Sink) key, bool onlyStale)
    {
        if (key.Source is null || key.Sink is null || !_pipelines.TryGetValue(key, out var pipeline))
        {
            return true;
        }

        if (onlyStale && pipeline.Epoch == _epoch)
        {
            return true;
        }

        try
        {
            _audioEngine.StopAudioPipeline(pipeline.PipelineId);
            _pipelines.Remove(key);
            return true;
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Stopping pipeline {PipelineId} from {Source} to {Sink} failed.", pipeline.PipelineId, key.Source, key.Sink);
            return false;
        }
    }

    private void StopQuietly(string pipelineId)
    {
        try
        {
            _audioEngine.StopAudioPipeline(pipelineId);
        }
        catch (Exception e)
        {
            _logger.LogWarning(e, "Stopping pipeline {PipelineId} failed.", pipelineId);
        }
    }

    private sealed class PairComparer : IEqualityComparer<(string Source, string Sink)>
    {
        public static readonly PairComparer Instance = new();

        public bool Equals((string Source, string Sink) x, (string Source, string Sink) y) =>
            StringComparer.OrdinalIgnoreCase.Equals(x.Source, y.Source) && StringComparer.OrdinalIgnoreCase.Equals(x.Sink, y.Sink);

        public int GetHashCode((string Source, string Sink) obj) =>
            HashCode.Combine(StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Source ?? string.Empty), StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Sink ?? string.Empty));
    }
}
