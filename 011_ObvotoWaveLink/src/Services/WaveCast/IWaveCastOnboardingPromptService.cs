using System;

namespace Obvoto.WaveLink.Services.WaveCast;

/// <summary>
/// Shows the post-onboarding WaveCast suggestion prompt.
/// </summary>
public interface IWaveCastOnboardingPromptService : IDisposable
{
    /// <summary>
    /// Wires the prompt.
    /// </summary>
    void Build();
}
