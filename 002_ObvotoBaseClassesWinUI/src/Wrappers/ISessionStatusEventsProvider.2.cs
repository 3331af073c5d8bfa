using Microsoft.Win32;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>
/// Describes a type that receives notifications when the user locks and unlocks their session.
/// </summary>
public interface ISessionStatusEventsProvider
{
    /// <summary>
    /// Occurs when the user locks or unlocks their session.
    /// </summary>
    event EventHandler<SessionStatus>? SessionStatusChanged;
}
