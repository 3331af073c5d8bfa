namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Severity of a WaveCast error report.
/// </summary>
public enum WaveCastErrorSeverity
{
    /// <summary>
    /// Rising order, so severities compare with &lt; and &gt;.
    /// </summary>
    Info = 0,
    Warning = 1,
    Error = 2,
    Critical = 3
}
