namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// How periodic background checks behave when an update is available.
/// </summary>
public enum UpdateMode
{
    /// <summary>
    /// Checks on a schedule but leaves install to the user.
    /// </summary>
    AutomaticallyCheck,

    /// <summary>
    /// Checks on a schedule and installs when an update is found.
    /// </summary>
    AutomaticallyCheckAndInstall
}
