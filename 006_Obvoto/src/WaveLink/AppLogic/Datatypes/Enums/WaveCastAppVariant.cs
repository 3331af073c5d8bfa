namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

/// <summary>
/// Identifies which of the two independent WaveCast variants is currently built and running. The standalone store app and the bundled link edition ship from the same source tree but must coexist on the same machine without hijacking each other's install, storage, or license session.
/// </summary>
public enum WaveCastAppVariant
{
    /// <summary>
    /// The standalone store app.
    /// </summary>
    Standalone,

    /// <summary>
    /// The edition bundled with Wave Link.
    /// </summary>
    WaveLink
}
