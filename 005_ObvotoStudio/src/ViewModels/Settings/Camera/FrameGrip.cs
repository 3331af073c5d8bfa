namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// What a pressed crosshair latched onto.
/// </summary>
internal enum FrameGrip
{
    /// <summary>
    /// None means the press latched onto nothing. The other values name the grabbed part of the
    /// frame.
    /// </summary>
    None,
    Interior,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight,
    Left,
    Right,
    Top,
    Bottom
}
