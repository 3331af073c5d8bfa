namespace Obvoto.BaseClasses.WinUI.WindowPlacement;

/// <summary>
/// Where a window was, as kept between runs: the monitor it was on, its size in device-independent pixels and its
/// position in pixels relative to that monitor, and whether it was maximized. Older settings hold the window's
/// normal position in absolute pixels instead (<see cref="NormalPosition"/>).
/// </summary>
public sealed record WindowPlacementData
{
    /// <summary>A size in device-independent pixels.</summary>
    public readonly record struct Size(double Width, double Height);

    /// <summary>A point in pixels.</summary>
    public readonly record struct Point(int X, int Y);

    /// <summary>A rectangle by its edges, in pixels.</summary>
    public readonly record struct Rect(int Left, int Top, int Right, int Bottom);

    /// <summary>The device interface id of the monitor the window was on.</summary>
    public string MonitorDeviceId { get; init; } = string.Empty;

    /// <summary>The GDI name of that monitor (\\.\DISPLAY1), used where the id no longer matches.</summary>
    public string MonitorGdiName { get; init; } = string.Empty;

    public Size? SizeDips { get; init; }

    /// <summary>The window's top left corner, relative to the monitor's.</summary>
    public Point? RelativePosition { get; init; }

    public bool IsMaximized { get; init; }

    /// <summary>The window's normal position as older versions kept it.</summary>
    public Rect? NormalPosition { get; init; }
}
