/*
 * Declares USER32 imports for window procedures and classes, window attributes, monitors, DPI,
 * display devices and keyboard layouts, along with two message numbers. SetWindowLongPtr and
 * GetWindowLongPtr pick an export by IntPtr.Size at run time. The public EnumDisplayMonitors and
 * EnumDisplayDevices overloads turn a nullable RECT, a string and a ref struct into the pointers
 * the private or raw imports take.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.Input.KeyboardAndMouse;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32;

/// <summary>Imports from USER32.dll.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static partial class PInvoke
{
    /// <summary>
    /// Sent when a window's background needs erasing; a nonzero result from the window procedure
    /// tells the system it was done.
    /// </summary>
    public const uint WM_ERASEBKGND = 0x0014;

    /// <summary>
    /// Sent to top-level windows when desktop composition is switched on or off.
    /// </summary>
    public const uint WM_DWMCOMPOSITIONCHANGED = 0x031E;

    /// <summary>
    /// Only the 64-bit USER32 exports this entry point, so calls go through the wrapper, which
    /// keeps 32-bit processes away from it.
    /// </summary>
    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "SetWindowLongPtrW", SetLastError = true)]
    private static extern nint SetWindowLongPtr64(HWND hWnd, WINDOW_LONG_PTR_INDEX nIndex, nint dwNewLong);

    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "SetWindowLongW", SetLastError = true)]
    private static extern int SetWindowLong32(HWND hWnd, WINDOW_LONG_PTR_INDEX nIndex, int dwNewLong);

    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetWindowLongPtrW", SetLastError = true)]
    private static extern nint GetWindowLongPtr64(HWND hWnd, WINDOW_LONG_PTR_INDEX nIndex);

    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetWindowLongW", SetLastError = true)]
    private static extern int GetWindowLong32(HWND hWnd, WINDOW_LONG_PTR_INDEX nIndex);

    /// <summary>Sets a window attribute; 32-bit processes have only SetWindowLongW, so the value is cut to 32 bits there.</summary>
    /// <returns>The previous value, or zero on failure.</returns>
    public static nint SetWindowLongPtr(HWND hWnd, WINDOW_LONG_PTR_INDEX nIndex, nint dwNewLong)
        => IntPtr.Size == 8 ? SetWindowLongPtr64(hWnd, nIndex, dwNewLong) : SetWindowLong32(hWnd, nIndex, (int)dwNewLong);

    /// <summary>Reads a window attribute; 32-bit processes have only GetWindowLongW.</summary>
    public static nint GetWindowLongPtr(HWND hWnd, WINDOW_LONG_PTR_INDEX nIndex)
        => IntPtr.Size == 8 ? GetWindowLongPtr64(hWnd, nIndex) : GetWindowLong32(hWnd, nIndex);

    [DllImport("USER32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern BOOL ShowWindow(HWND hWnd, SHOW_WINDOW_CMD nCmdShow);

    /// <summary>
    /// Window procedures hand the messages they don't handle to this for the default behaviour.
    /// </summary>
    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "DefWindowProcW")]
    [SupportedOSPlatform("windows5.0")]
    public static extern LRESULT DefWindowProc(HWND hWnd, uint Msg, WPARAM wParam, LPARAM lParam);

    /// <summary>
    /// Returns the class atom, or 0 on failure.
    /// </summary>
    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "RegisterClassW", SetLastError = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern ushort RegisterClass(in WNDCLASSW lpWndClass);

    /// <summary>
    /// Returns 96 at 100% scaling and 144 at 150%, so logical sizes are scaled by dpi / 96.
    /// </summary>
    [DllImport("USER32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows10.0.14393")]
    public static extern uint GetDpiForWindow(HWND hwnd);

    /// <summary>
    /// idThread 0 means the calling thread.
    /// </summary>
    [DllImport("USER32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern HKL GetKeyboardLayout(uint idThread);

    /// <summary>
    /// uMapType chooses the direction, such as virtual key to scan code, and 0 means no mapping.
    /// </summary>
    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "MapVirtualKeyExW")]
    [SupportedOSPlatform("windows5.0")]
    public static extern uint MapVirtualKeyEx(uint uCode, MAP_VIRTUAL_KEY_TYPE uMapType, HKL dwhkl);

    /// <summary>
    /// dwFlags decides the result when hwnd is on no monitor: null, the primary monitor or the
    /// nearest one.
    /// </summary>
    [DllImport("USER32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern HMONITOR MonitorFromWindow(HWND hwnd, MONITOR_FROM_FLAGS dwFlags);

    [DllImport("USER32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern HMONITOR MonitorFromRect(in RECT lprc, MONITOR_FROM_FLAGS dwFlags);

    [DllImport("USER32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern HMONITOR MonitorFromPoint(Point pt, MONITOR_FROM_FLAGS dwFlags);

    /// <summary>
    /// The caller sets lpmi-&gt;cbSize first; that size tells the function which MONITORINFO layout
    /// to fill.
    /// </summary>
    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetMonitorInfoW")]
    [SupportedOSPlatform("windows5.0")]
    public static extern unsafe BOOL GetMonitorInfo(HMONITOR hMonitor, MONITORINFO* lpmi);

    [DllImport("USER32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    private static extern unsafe BOOL EnumDisplayMonitors(HDC hdc, RECT* lprcClip, MONITORENUMPROC lpfnEnum, LPARAM dwData);

    /// <summary>Calls lpfnEnum for each monitor that intersects lprcClip (all monitors when it is null) and, with a DC, the DC's clip region.</summary>
    public static unsafe BOOL EnumDisplayMonitors(HDC hdc, RECT? lprcClip, MONITORENUMPROC lpfnEnum, LPARAM dwData)
    {
        // The local gives the nullable value an address; a null lprcClip passes a null pointer,
        // meaning no clip.
        RECT clip = lprcClip.GetValueOrDefault();
        BOOL result = EnumDisplayMonitors(hdc, lprcClip.HasValue ? &clip : null, lpfnEnum, dwData);
        // Keeps the delegate reachable until the native call returns, because native code calls
        // back through it during the enumeration.
        GC.KeepAlive(lpfnEnum);
        return result;
    }

    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "EnumDisplayDevicesW")]
    [SupportedOSPlatform("windows5.0")]
    public static extern unsafe BOOL EnumDisplayDevices(PCWSTR lpDevice, uint iDevNum, DISPLAY_DEVICEW* lpDisplayDevice, uint dwFlags);

    /// <summary>Fills lpDisplayDevice (whose cb the caller sets) for device iDevNum of lpDevice, or of the whole desktop when lpDevice is null.</summary>
    public static unsafe BOOL EnumDisplayDevices(string? lpDevice, uint iDevNum, ref DISPLAY_DEVICEW lpDisplayDevice, uint dwFlags)
    {
        // iDevNum starts at 0 and is raised until the call returns false.
        fixed (DISPLAY_DEVICEW* lpDisplayDeviceLocal = &lpDisplayDevice)
        {
            fixed (char* lpDeviceLocal = lpDevice)
            {
                return EnumDisplayDevices(lpDeviceLocal, iDevNum, lpDisplayDeviceLocal, dwFlags);
            }
        }
    }
}
