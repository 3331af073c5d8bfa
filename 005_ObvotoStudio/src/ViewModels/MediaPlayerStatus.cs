namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Status code for media player. Only used for capture card state machines on StudioSDK (WinUI).
/// </summary>
public enum MediaPlayerStatus
{
    Stopped,
    Failed,
    /// <summary>
    /// Transitional state while a source opens, before Playing.
    /// </summary>
    Opening,
    Playing
}
