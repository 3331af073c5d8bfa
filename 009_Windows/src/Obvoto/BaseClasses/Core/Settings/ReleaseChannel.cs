namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// The release channel associated to specific distributions of the app.
/// </summary>
public enum ReleaseChannel
{
    /// <summary>
    /// Production-ready releases.
    /// </summary>
    Stable,

    /// <summary>
    /// Beta releases that are nearly feature-complete and are considered to have an increased
    /// level of risk for app instability.
    /// </summary>
    Beta,

    /// <summary>
    /// Alpha releases; used internally by Obvoto and to be used with special care for early testing
    /// as users will be exposed to extremely high level of risk for app instability.
    /// </summary>
    Alpha,

    Production,

    Public,

    Preview,

    InternalAlpha,

    InternalBeta
}
