namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Coarse grouping for a WaveCast error report.
/// </summary>
public enum WaveCastErrorDomain
{
    /// <summary>
    /// Values match the hundreds digit of WaveCastErrorCode.
    /// </summary>
    Unknown = 0,
    // License-validation outcomes.
    Licensing = 1,
    Network = 2,
    Discovery = 3,
    Connection = 4,
    Audio = 5,
    Driver = 6,
    Configuration = 7,
    System = 8,
}
