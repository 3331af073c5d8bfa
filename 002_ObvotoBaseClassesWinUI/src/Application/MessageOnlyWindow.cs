using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// A hidden Win32 window that only receives messages (HWND_MESSAGE), on the thread that creates it: hotkeys
/// registered against <see cref="Hwnd"/> raise <see cref="HotkeyPressed"/>, and <see cref="MessageReceived"/> sees
/// every message (the tray icon's notifications).
/// </summary>
public sealed class MessageOnlyWindow : IDisposable
{
    private const uint WM_HOTKEY = 0x0312;
    private const int HWND_MESSAGE = -3;

    private delegate nint WndProc(nint hWnd, uint msg, nint wParam, nint lParam);

    // Kept in a field so the delegate lives as long as the window.
    private readonly WndProc _wndProc;

    public MessageOnlyWindow()
    {
        _wndProc = OnMessage;
        var className = $"MessageOnlyWindow_{Guid.NewGuid():N}";
        var windowClass = new WNDCLASSW { lpfnWndProc = Marshal.GetFunctionPointerForDelegate(_wndProc), lpszClassName = className };
        RegisterClassW(ref windowClass);
        Hwnd = new HWND(CreateWindowExW(0, className, string.Empty, 0, 0, 0, 0, 0, HWND_MESSAGE, 0, 0, 0));
    }

    /// <summary>Raised for a WM_HOTKEY message, with the hotkey's id.</summary>
    public event EventHandler<int>? HotkeyPressed;

    /// <summary>Raised for every message the window receives: the message, its wParam and its lParam.</summary>
    public event Action<uint, nint, nint>? MessageReceived;

    public HWND Hwnd { get; private set; }

    private unsafe nint Handle => (nint)Hwnd.Value;

    public void Dispose()
    {
        if (!Hwnd.IsNull)
        {
            DestroyWindow(Handle);
            Hwnd = default;
        }
    }

    private nint OnMessage(nint hWnd, uint msg, nint wParam, nint lParam)
    {
        if (msg == WM_HOTKEY)
        {
            HotkeyPressed?.Invoke(this, (int)wParam);
        }
        MessageReceived?.Invoke(msg, wParam, lParam);
        return DefWindowProcW(hWnd, msg, wParam, lParam);
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct WNDCLASSW
    {
        public uint style;
        public nint lpfnWndProc;
        public int cbClsExtra;
        public int cbWndExtra;
        public nint hInstance;
        public nint hIcon;
        public nint hCursor;
        public nint hbrBackground;
        public string? lpszMenuName;
        public string lpszClassName;
    }

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern ushort RegisterClassW(ref WNDCLASSW lpWndClass);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern nint CreateWindowExW(uint dwExStyle, string lpClassName, string lpWindowName, uint dwStyle, int x, int y, int nWidth, int nHeight, nint hWndParent, nint hMenu, nint hInstance, nint lpParam);

    [DllImport("user32.dll")]
    private static extern bool DestroyWindow(nint hWnd);

    [DllImport("user32.dll")]
    private static extern nint DefWindowProcW(nint hWnd, uint msg, nint wParam, nint lParam);
}
