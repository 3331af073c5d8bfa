using Obvoto.Prompter.Datatypes.Devices;
using Windows.Foundation;

namespace Obvoto.Prompter.Services;

/// <summary>
/// Per-device controller-window placement. One instance per device, supplied
/// via <see cref="IPrompterWindowPlacementServiceFactory"/>.
/// </summary>
internal interface IPrompterWindowPlacementService : IDisposable
{
    /// <summary>
    /// Size of the floating controller window, as stored for this device.
    /// </summary>
    Size FloatingSize { get; }

    /// <summary>
    /// The four notch values are percentages, applied to a display to get pixel sizes and
    /// positions.
    /// </summary>
    double NotchHorizontalPositionPercent { get; }
    double NotchTopOffsetPercent { get; }
    double NotchWidthPercent { get; }
    double NotchHeightPercent { get; }

    /// <summary>
    /// Compute the floating window's absolute screen position from the
    /// stored floating state.
    /// </summary>
    Point GetFloatingAbsolutePosition();

    /// <summary>
    /// Compute the absolute screen position for a controller window on the
    /// given target display for the supplied mode.
    /// </summary>
    Point GetFixedAbsolutePosition(string displayDeviceId, PrompterWindowMode mode);

    /// <summary>
    /// Computes the notch window size (in pixels) for the given display by
    /// applying <see cref="NotchWidthPercent"/> and
    /// <see cref="NotchHeightPercent"/> to that display.
    /// </summary>
    Size GetNotchSize(string displayDeviceId);

    /// <summary>
    /// Records the floating window's size, absolute position and the display it is on.
    /// </summary>
    void UpdateFloatingState(Size size, Point absolutePosition, string displayDeviceId);

    void UpdateNotchHeightPercent(double heightPercent);

    void UpdateNotchWidthPercent(double widthPercent);

    /// <summary>
    /// Update both notch placement values together.
    /// </summary>
    void UpdateNotchPlacement(double horizontalPositionPercent, double topOffsetPercent);

    /// <summary>
    /// Persists the placement state held by this instance.
    /// </summary>
    void SaveWindowState();
}
