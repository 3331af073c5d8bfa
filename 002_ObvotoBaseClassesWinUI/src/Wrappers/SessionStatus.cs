namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>
/// The session status.
/// </summary>
public enum SessionStatus
{
    /// <summary>
    /// User session is locked.
    /// </summary>
    SessionLock,

    /// <summary>
    /// User session is unlocked.
    /// </summary>
    SessionUnlock,
}
