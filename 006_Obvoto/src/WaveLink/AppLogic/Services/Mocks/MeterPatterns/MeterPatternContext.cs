namespace Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;

/// <summary>
/// Everything a pattern generator needs to construct itself. Carrying the clock and
/// randomness here lets tests substitute them, and keeps construction signatures
/// uniform across patterns.
/// </summary>
/// <param name="Random">Noise and phase source.</param>
/// <param name="TimeProvider">Clock. Tests substitute an advanceable fake.</param>
/// <param name="IsHardwareInput">Whether the channel captures a microphone/device
/// input.</param>
internal sealed record MeterPatternContext(Random Random, TimeProvider TimeProvider, bool IsHardwareInput)
{
    /// <summary>The clock's monotonic time in seconds.</summary>
    public double NowSeconds => TimeProvider.GetTimestamp() / (double)TimeProvider.TimestampFrequency;

    /// <summary>
    /// A uniformly distributed value in <c>[min, max)</c>. Named for what it does rather
    /// than as a <c>Next</c> override so it never reads as shadowing <c>Random.NextDouble</c>.
    /// </summary>
    public double Uniform(double min, double max) => min + (Random.NextDouble() * (max - min));
}
