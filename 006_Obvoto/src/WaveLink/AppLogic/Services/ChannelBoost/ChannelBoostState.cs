namespace Obvoto.WaveLink.AppLogic.Services.ChannelBoost;

/// <summary>
/// Represents channel boost state for an audio input.
/// </summary>
/// <param name="IsEnabled">Whether boost is enabled.</param>
/// <param name="BoostDb">Boost value in dB (0-12).</param>
public record ChannelBoostState(bool IsEnabled, double BoostDb);
