namespace Obvoto.Studio.Common.Ui.Controls;

/// <summary>
/// Shape of one preview-to-prompter picker flow. One picker instance
/// holds a single mode — Stage view never offers the Camera flow, Camera view
/// never offers the Prompter flow.
/// </summary>
public enum PreviewToPrompterPickerMode
{
    /// <summary>
    /// The host pairs its active camera to a selected prompter.
    /// </summary>
    Prompters,

    /// <summary>
    /// The host pairs a selected prompter to a selected camera
    /// (typically the one showing the live preview). Visible only in Stage view.
    /// </summary>
    Cameras,
}
