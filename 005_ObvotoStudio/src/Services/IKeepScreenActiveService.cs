namespace Obvoto.Studio.Services;

/// <summary>
/// Defines a service which keeps the screen active for a distinct reason.
/// </summary>
public interface IKeepScreenActiveService
{
    /// <summary>
    /// Called to suspend the screen saver for a specified reason.
    /// </summary>
    /// <param name="reason">The reason for suspending the screen saver.</param>
    void SuspendScreenSaver(KeepActiveReason reason);

    /// <summary>
    /// Called to resume the screen saver for a specified reason.
    /// </summary>
    /// <param name="reason">The reason to resume suspending the screen saver.</param>
    void StopSuspendingScreenSaver(KeepActiveReason reason);

    /// <summary>
    /// Defines all reasons for keeping the screen saver active.
    /// </summary>
    public enum KeepActiveReason
    {
        /// <summary>
        /// Placeholder default value; it does not stand for a real reason.
        /// </summary>
        Invalid,

        /// <summary>
        /// Indicates that the app is displayed in fullscreen mode.
        /// </summary>
        FullScreen,

        /// <summary>
        /// Indicates that the app is currently recording.
        /// </summary>
        IsRecording,

        /// <summary>
        /// Indicates that the app is currently in application run state, but video is not streamed from the device.
        /// </summary>
        ApplicationRunning
    }
}
