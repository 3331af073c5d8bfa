namespace Obvoto.BaseClasses.Core.Update;

/// <summary>
/// User-facing result of a completed update installation attempt.
/// </summary>
public enum UpdateInstallOutcome
{
    /// <summary>
    /// UpdateStageSuccessful is separate from UpdateSuccessful because a staged package still needs
    /// a later apply step.
    /// </summary>
    UpdateSuccessful,
    UpdateStageSuccessful,
    DownloadError,
    VersionDowngradeError,
    DependenciesMissing,
    UnpackagedAppExistingError,
    GenericError
}
