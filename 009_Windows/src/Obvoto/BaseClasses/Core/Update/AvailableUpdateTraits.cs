namespace Obvoto.BaseClasses.Core.Update;

/// <summary>
/// Flags enum: each member is a distinct bit (1, 2, 4), so traits combine; for example,
/// IsSkippedByUser | IsBreakingUpdate is 5, and None (0) means no bit is set.
/// </summary>
[Flags]
public enum AvailableUpdateTraits
{
    /// <summary>
    /// No traits, the update is standard and can be installed without any special considerations.
    /// </summary>
    None = 0,

    /// <summary>
    /// The update is set to be skipped by the user, but it is still available in the update manifest.
    /// The client can choose to handle the update manually or display it as check recommendation.
    /// </summary>
    IsSkippedByUser = 1 << 0,

    /// <summary>
    /// When the update is marked as breaking it is considered to be a major change in the application.
    /// The installer will not automatically install this update.
    /// </summary>
    IsManualInstallationRequired = 1 << 1,

    /// <summary>
    /// The update can contain a breaking change. It implies the MS App will not install the update automatically.
    /// This information can be used by the client to warn about the scope or nature of the update.
    /// </summary>
    IsBreakingUpdate = 1 << 2,
    /// <summary>The update breaks the OBS plug-in of the running version.</summary>
    BreakingObsUpdate = 1 << 3,
    /// <summary>The last check found no update (the traits describe no offer).</summary>
    NoUpdate = 1 << 4
}
