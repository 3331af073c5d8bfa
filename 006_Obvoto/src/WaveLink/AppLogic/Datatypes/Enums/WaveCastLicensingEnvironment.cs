namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

/// <summary>
/// Licensing server environment.
/// </summary>
public enum WaveCastLicensingEnvironment
{
    /// <summary>
    /// Starts at 1; a zero value matches no licensing environment.
    /// </summary>
    Staging = 1,
    Production = 2,
    Development = 3
}
