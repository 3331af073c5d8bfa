namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

/// <summary>
/// Connection quality tiers reported by WaveCast.
/// </summary>
public enum WaveCastStability
{
    /// <summary>
    /// Declared in rising quality order, so ordinal comparison ranks tiers.
    /// </summary>
    None,
    Bad,
    Medium,
    Good,
    Best
}
