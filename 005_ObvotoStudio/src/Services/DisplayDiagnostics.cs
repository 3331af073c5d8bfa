using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Obvoto.Prompter.Services;
using Microsoft.Extensions.Logging;
using Microsoft.Graphics.Display;
using Microsoft.UI;
using Microsoft.UI.Content;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Windows.Win32;
using Windows.Win32.Graphics.Gdi;

namespace Obvoto.Studio.Services;

[SupportedOSPlatform("windows10.0.17763.0")]
internal static class DisplayDiagnostics
{
    private const string OutputTechnologyPrefix = "DISPLAYCONFIG_OUTPUT_TECHNOLOGY_";

    /// <summary>
    /// Names the physical monitor and the graphics adapter driving a display,
    /// along with whether it is the primary display.
    /// </summary>
    /// <remarks>
    /// Answers how a monitor is driven, for logs and failure reports.
    /// </remarks>
    public static unsafe string DescribeDisplay(DisplayId displayId, ILogger logger)
    {
        // Every failure path returns text instead of throwing, since this runs while another
        // failure is being logged.
        try
        {
            var monitor = (HMONITOR)Win32Interop.GetMonitorFromDisplayId(displayId);
            if (monitor.IsNull)
                return "no monitor for this display ID";

            var info = default(MONITORINFOEXW);
            // cbSize must be the size of the extended struct so GetMonitorInfo also fills
            // szDevice. monitorInfo is its first field, so passing it by reference hands over the
            // whole struct.
            info.monitorInfo.cbSize = (uint)sizeof(MONITORINFOEXW);
            if (!Native.GetMonitorInfo(monitor, ref info.monitorInfo))
                return $"GetMonitorInfo failed (error {Marshal.GetLastPInvokeError()})";

            var gdiName = info.szDevice.ToString();
            var isPrimary = (info.monitorInfo.dwFlags & Native.MONITORINFOF_PRIMARY) != 0;

            // Targets are matched to the monitor by GDI device name, ignoring case, and every
            // matching active path is listed.
            var monitors = DisplayConfigTargets.GetActive(logger)
                .Where(target => string.Equals(target.GdiDeviceName, gdiName, StringComparison.OrdinalIgnoreCase))
                .Select(DescribeTarget)
                .ToList();

            return $"{gdiName}{(isPrimary ? " (primary)" : string.Empty)}, " +
                   $"monitors [{(monitors.Count > 0 ? string.Join("; ", monitors) : "none on an active path")}], " +
                   $"adapter {DescribeAdapter(gdiName)}";
        }
        catch (Exception ex)
        {
            return $"unavailable ({ex.GetType().Name} 0x{ex.HResult:X8})";
        }
    }

    /// <summary>
    /// Lists the key advanced color facts: whether the output path is in HDR
    /// mode and the luminance range the display reports.
    /// </summary>
    /// <remarks>
    /// Captured at the moment a DisplayInformation is created, it explains why
    /// markup does or does not produce HDR on that output.
    /// </remarks>
    public static string DescribeAdvancedColor(DisplayInformation? displayInformation)
    {
        if (displayInformation is null)
            return "no DisplayInformation";

        try
        {
            var info = displayInformation.GetAdvancedColorInfo();
            // Minimum luminance keeps up to three decimals because it is often below one nit:
            // 0.005 and 1000 print as "luminance 0.005-1000 nits".
            return $"{info.CurrentAdvancedColorKind}, " +
                   $"luminance {info.MinLuminanceInNits:0.###}-{info.MaxLuminanceInNits:0.#} nits, " +
                   $"SDR white {info.SdrWhiteLevelInNits:0.#} nits";
        }
        catch (Exception ex)
        {
            return $"unavailable ({ex.GetType().Name} 0x{ex.HResult:X8})";
        }
    }

    /// <summary>
    /// Describes the window a view is hosted in: whether it is on screen, in
    /// which state, and whether it holds the foreground.
    /// </summary>
    /// <remarks>
    /// Lets color failures be read against the window state, for example a
    /// hidden window asking for a display it no longer occupies.
    /// </remarks>
    public static unsafe string DescribeWindow(XamlRoot? xamlRoot, ContentIslandEnvironment? environment)
    {
        try
        {
            var parts = new List<string>();

            if (xamlRoot is not null)
                parts.Add($"host visible {xamlRoot.IsHostVisible}");

            if (environment is not null)
            {
                var appWindowId = environment.AppWindowId;
                if (AppWindow.GetFromWindowId(appWindowId) is { } appWindow)
                {
                    parts.Add($"window visible {appWindow.IsVisible}");
                    if (appWindow.Presenter is OverlappedPresenter presenter)
                        parts.Add($"state {presenter.State}");
                }

                var windowHandle = Win32Interop.GetWindowFromWindowId(appWindowId);
                // The foreground window is compared with this window's own handle, so "foreground
                // False" also shows when another window of the app has focus.
                parts.Add($"foreground {(nint)Native.GetForegroundWindow().Value == windowHandle}");
            }

            // parts is empty only when both arguments are null, because a non-null environment
            // always adds the foreground entry.
            return parts.Count > 0 ? string.Join(", ", parts) : "no XAML root";
        }
        catch (Exception ex)
        {
            return $"unavailable ({ex.GetType().Name} 0x{ex.HResult:X8})";
        }
    }

    private static string DescribeTarget(DisplayConfigTarget target)
    {
        var name = string.IsNullOrEmpty(target.FriendlyName) ? "(no name)" : $"'{target.FriendlyName}'";
        var technology = target.OutputTechnology.ToString();
        // An enum name such as DISPLAYCONFIG_OUTPUT_TECHNOLOGY_HDMI shortens to HDMI. A value with
        // no name prints as a number and is kept whole.
        if (technology.StartsWith(OutputTechnologyPrefix, StringComparison.Ordinal))
            technology = technology[OutputTechnologyPrefix.Length..];

        return $"{name} {HardwareIdFromDevicePath(target.MonitorDevicePath)} via {technology}";
    }

    /// <summary>Names the graphics adapter that drives an adapter display device.</summary>
    private static unsafe string DescribeAdapter(string gdiName)
    {
        var device = new DISPLAY_DEVICEW { cb = (uint)Marshal.SizeOf<DISPLAY_DEVICEW>() };
        // A null device name enumerates adapters; the loop ends when EnumDisplayDevices returns
        // false past the last index.
        for (uint index = 0; Native.EnumDisplayDevices(null, index, ref device, 0); index++)
        {
            if (string.Equals(device.DeviceName.ToString(), gdiName, StringComparison.OrdinalIgnoreCase))
                return $"'{device.DeviceString}' flags 0x{(uint)device.StateFlags:X}";

            // Each call gets a fresh struct with cb set, so no field from the previous adapter
            // carries into the next.
            device = new DISPLAY_DEVICEW { cb = (uint)Marshal.SizeOf<DISPLAY_DEVICEW>() };
        }

        return "not found";
    }

    /// <summary>Extracts the monitor's hardware ID, for example DELA0C2, from its device path.</summary>
    private static string HardwareIdFromDevicePath(string devicePath)
    {
        var parts = devicePath.Split('#');
        // The hardware ID is the segment after the first '#'. A path without '#' yields the
        // placeholder.
        return parts.Length > 1 ? parts[1] : "(no hardware ID)";
    }
}
