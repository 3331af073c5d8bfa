/*
 * Bundles a WaveCast error's code, severity, domain and handling hints into one record.
 */
namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

public record WaveCastAppError(
    WaveCastErrorCode Code,
    WaveCastErrorSeverity Severity,
    WaveCastErrorDomain Domain,
    WaveCastErrorClearBehavior ClearBehavior,
    WaveCastErrorRecoveryAction RecoveryAction,
    string RemoteContext = ""
)
{
    /// <summary>
    /// Severities whose enum value is at least Error count as blocking.
    /// </summary>
    public bool IsBlocking => Severity >= WaveCastErrorSeverity.Error;
}
