namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Identifies which grip of the focus frame an interaction targeted, so a drag can either move the
/// whole frame or resize it from a specific edge or corner.
/// </summary>
internal enum FrameGrip
{
    /// <summary>No grip, the pointer was not over the frame.</summary>
    None,

    /// <summary>Anywhere inside the frame, dragging it moves the frame as a whole.</summary>
    Interior,

    /// <summary>Corner grips, resizing from the top-left or top-right corner.</summary>
    TopLeft,
    /// <summary>
    /// Corner grips move two edges at once and the opposite corner stays fixed.
    /// </summary>
    TopRight,

    /// <summary>Corner grips, resizing from the bottom-left or bottom-right corner.</summary>
    BottomLeft,
    BottomRight,

    /// <summary>Edge grips, resizing from the left or right edge.</summary>
    Left,
    /// <summary>
    /// Left and Right change only the width of the frame.
    /// </summary>
    Right,

    /// <summary>Edge grips, resizing from the top or bottom edge.</summary>
    Top,
    /// <summary>
    /// Top and Bottom change only the height of the frame.
    /// </summary>
    Bottom,
}
