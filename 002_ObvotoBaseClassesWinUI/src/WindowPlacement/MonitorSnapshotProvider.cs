/*
 * Reads monitor data from Win32 and turns monitor handles into MonitorSnapshot values. Lookups by
 * window, by rectangle, by stored identifiers or for the primary monitor all go through
 * BuildSnapshot. BuildSnapshot fills a MONITORINFOEXW and derives pixel rectangles, a DPI scale
 * and a device interface ID. Nothing is cached, so each call queries the system again.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using Windows.Graphics;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.HiDpi;

namespace Obvoto.BaseClasses.WinUI.WindowPlacement;

[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage(Justification = "Thin Win32 wrapper")]
internal static class MonitorSnapshotProvider
{
    public static MonitorSnapshot? GetMonitorForWindow(HWND hWindow)
    {
        var hMonitor = PInvoke.MonitorFromWindow(hWindow, MONITOR_FROM_FLAGS.MONITOR_DEFAULTTONEAREST);
        return BuildSnapshot(hMonitor);
    }

    public static MonitorSnapshot? GetMonitorForRect(RectInt32 rect)
    {
        // RectInt32 holds a width and height, but RECT holds right and bottom edges; for example
        // (100, 50, 800, 600) becomes right 900 and bottom 650.
        var winRect = new RECT(rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
        var hMonitor = PInvoke.MonitorFromRect(winRect, MONITOR_FROM_FLAGS.MONITOR_DEFAULTTONEAREST);
        return BuildSnapshot(hMonitor);
    }

    public static MonitorSnapshot? TryFindMonitor(string deviceId, string gdiName)
    {
        if (string.IsNullOrEmpty(deviceId) && string.IsNullOrEmpty(gdiName))
        {
            return null;
        }

        // The list is built once and scanned twice, so a device-ID match on any monitor wins over
        // a GDI-name match on an earlier one.
        var snapshots = EnumerateMonitors();
        foreach (var monitor in snapshots)
        {
            if (monitor.MatchesDeviceId(deviceId))
            {
                return monitor;
            }
        }

        foreach (var monitor in snapshots)
        {
            if (monitor.MatchesGdiName(gdiName))
            {
                return monitor;
            }
        }

        return null;
    }

    public static MonitorSnapshot GetPrimaryMonitor()
    {
        // The primary monitor owns the origin of the Windows virtual desktop, so
        // the point (0, 0) resolves to it.
        var hMonitor = PInvoke.MonitorFromPoint(new Point(0, 0), MONITOR_FROM_FLAGS.MONITOR_DEFAULTTOPRIMARY);
        var snapshot = BuildSnapshot(hMonitor);
        if (snapshot is not null)
        {
            return snapshot.Value;
        }

        // When no monitor info can be read, a fixed 1920x1080 rectangle at the origin with scale
        // 1.0 is returned, so this method never returns null.
        var fallback = new RectInt32(0, 0, 1920, 1080);
        return new MonitorSnapshot(string.Empty, string.Empty, fallback, fallback, 1.0, true);
    }

    private static unsafe List<MonitorSnapshot> EnumerateMonitors()
    {
        var monitors = new List<MonitorSnapshot>();

        PInvoke.EnumDisplayMonitors(
            HDC.Null,
            null,
            (MONITORENUMPROC)((hMonitor, _, _, _) =>
            {
                var snapshot = BuildSnapshot(hMonitor);
                if (snapshot is not null)
                {
                    monitors.Add(snapshot.Value);
                }

                // Returning true keeps enumerating, so monitors whose info cannot be read are
                // skipped rather than ending the walk.
                return true;
            }),
            0);

        return monitors;
    }

    private static unsafe MonitorSnapshot? BuildSnapshot(HMONITOR hMonitor)
    {
        if (hMonitor.IsNull)
        {
            return null;
        }

        var monitorInfo = new MONITORINFOEXW();
        // cbSize is set to the extended struct's size so that GetMonitorInfo also fills szDevice.
        monitorInfo.monitorInfo.cbSize = (uint)sizeof(MONITORINFOEXW);

        var ok = PInvoke.GetMonitorInfo(hMonitor, (MONITORINFO*)&monitorInfo);

        if (!ok)
        {
            return null;
        }

        var gdiName = monitorInfo.szDevice.ToString();

        var bounds = ToRectInt32(monitorInfo.monitorInfo.rcMonitor);
        var workArea = ToRectInt32(monitorInfo.monitorInfo.rcWork);
        // Bit 0x1 is MONITORINFOF_PRIMARY.
        var isPrimary = (monitorInfo.monitorInfo.dwFlags & 0x00000001) != 0;

        var dpiScale = 1.0;
        if (PInvoke.GetDpiForMonitor(hMonitor, MONITOR_DPI_TYPE.MDT_EFFECTIVE_DPI, out var dpiX, out _).Succeeded &&
            dpiX > 0)
        {
            // For example, 144 effective DPI gives 1.5; a failed call or zero DPI leaves 1.0.
            dpiScale = dpiX / 96.0;
        }

        var deviceId = GetDeviceInterfaceId(gdiName);

        return new MonitorSnapshot(deviceId, gdiName, bounds, workArea, dpiScale, isPrimary);
    }

    private static string GetDeviceInterfaceId(string gdiName)
    {
        if (string.IsNullOrEmpty(gdiName))
        {
            return string.Empty;
        }

        var device = new DISPLAY_DEVICEW { cb = (uint)Marshal.SizeOf<DISPLAY_DEVICEW>() };

        // The 0x1 flag (EDD_GET_DEVICE_INTERFACE_NAME) makes DeviceID hold the interface path. On
        // failure the ID is empty, which MatchesDeviceId never matches.
        if (!PInvoke.EnumDisplayDevices(gdiName, 0, ref device, 0x00000001))
        {
            return string.Empty;
        }

        return device.DeviceID.ToString();
    }

    private static RectInt32 ToRectInt32(RECT rect)
    {
        // For example, left -1920 and right 0 give a width of 1920.
        return new RectInt32(rect.left, rect.top, rect.right - rect.left, rect.bottom - rect.top);
    }
}
