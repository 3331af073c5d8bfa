using System;

namespace Obvoto.WaveLink.Services.WaveCast;

/// <summary>
/// Prompts about a WaveCast routing conflict at app launch.
/// </summary>
public interface IWaveCastRoutingConflictPromptService : IDisposable
{
    /// <summary>
    /// Schedules the startup prompt.
    /// </summary>
    void Build();
}
