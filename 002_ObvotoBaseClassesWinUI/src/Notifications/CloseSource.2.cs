namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Describes what caused a notification to be closed.
/// </summary>
public enum CloseSource
{
    /// <summary>
    /// User means the person dismissed it; the two programmatic values tell a plain close apart
    /// from an invalidation.
    /// </summary>
    User = 0,
    Programmatic = 1,
    ProgrammaticInvalidation = 2,

    /// <summary>No reason: listeners leave what they keep for the notification as it is.</summary>
    None = 3,

    // Other names the applications use for the same reasons.
    UserRequested = User,
    Dismissed = User,
    System = Programmatic,
    SystemRequested = Programmatic,
    Recommended = Programmatic,
    Reconcile = ProgrammaticInvalidation,
}
