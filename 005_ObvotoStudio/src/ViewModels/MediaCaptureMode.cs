namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Requested MediaCapture target. None leaves the decision to the WantsToRecord setting.
/// </summary>
internal enum MediaCaptureMode
{
    /// <summary>
    /// General satus, but does not define what MediaCapture needs to initialize to. Leaves as is or initializes to whatever the setting "WantsToRecord" indicates.
    /// </summary>
    None,

    /// <summary>
    /// Opens MediaCapture, records as well.
    /// </summary>
    Recording,

    /// <summary>
    /// Opens MediaCapture, stream to StreamFeeder.
    /// </summary>
    Preview
}
