/*
 * Declares the placement of one prompter window, with one service created for each serial number.
 * It covers a floating size and position, fixed positions chosen by display device and window
 * mode, and notch size and placement held as percentages. SaveWindowState stores the state.
 */
using Obvoto.Prompter.Datatypes.Devices;
using Windows.Foundation;
using Windows.Storage;

namespace Obvoto.Prompter.Services;

internal interface IPrompterWindowPlacementServiceFactory
{
    IPrompterWindowPlacementService Create(string serialNumber);
}

internal interface IPrompterWindowPlacementService : IDisposable
{
    Size FloatingSize { get; }
    double NotchHorizontalPositionPercent { get; }
    double NotchTopOffsetPercent { get; }
    double NotchWidthPercent { get; }
    double NotchHeightPercent { get; }

    /// <summary>
    /// Takes no display id, unlike the fixed position, which depends on both display device and
    /// window mode.
    /// </summary>
    Point GetFloatingAbsolutePosition();
    Point GetFixedAbsolutePosition(string displayDeviceId, PrompterWindowMode mode);
    /// <summary>
    /// Notch values are percentages, while the size is asked for a specific display device id.
    /// </summary>
    Size GetNotchSize(string displayDeviceId);
    void UpdateFloatingState(Size size, Point absolutePosition, string displayDeviceId);
    void UpdateNotchHeightPercent(double heightPercent);
    void UpdateNotchWidthPercent(double widthPercent);
    /// <summary>
    /// Horizontal position and top offset are always updated together; height and width each have
    /// their own update.
    /// </summary>
    void UpdateNotchPlacement(double horizontalPositionPercent, double topOffsetPercent);
    void SaveWindowState();
}
