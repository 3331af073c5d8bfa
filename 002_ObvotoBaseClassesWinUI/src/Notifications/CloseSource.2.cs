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
}
