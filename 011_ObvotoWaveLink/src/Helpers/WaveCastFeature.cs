namespace Obvoto.WaveLink.Helpers;

/// <summary>
/// Feature flag for WaveCast. Always true.
/// </summary>
internal static class WaveCastFeature
{
    /// <summary>
    /// Getter-only with an initializer, so it is fixed at true for the life of the process.
    /// </summary>
    public static bool IsEnabled { get; } = true;
}
