using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// A hidden Win32 window that only receives messages (HWND_MESSAGE), on the thread that creates it: hotkeys
/// registered against <see cref="Hwnd"/> raise <see cref="HotkeyPressed"/>, and <see cref="MessageReceived"/> sees
/// every message (the tray icon's notifications).
/// </summary>
public sealed class MessageOnlyWindow : IDisposable
{
    private const uint WM_HOTKEY = 0x0312;

    // Kept in a field so the delegate lives as long as the window.
    private readonly WNDPROC _wndProc;

    public unsafe MessageOnlyWindow()
    {
        _wndProc = OnMessage;
        var className = $"MessageOnlyWindow_{Guid.NewGuid():N}";
        fixed (char* classNamePointer = className)
        {
            PInvoke.RegisterClass(new WNDCLASSW { lpfnWndProc = _wndProc, lpszClassName = classNamePointer });
        }
        Hwnd = PInvoke.CreateWindowEx(0, className, string.Empty, 0, 0, 0, 0, 0, HWND.HWND_MESSAGE, HMENU.Null, default);
    }

    /// <summary>Raised for a WM_HOTKEY message, with the hotkey's id.</summary>
    public event EventHandler<int>? HotkeyPressed;

    /// <summary>Raised for every message the window receives: the message, its wParam and its lParam.</summary>
    public event Action<uint, nint, nint>? MessageReceived;

    public HWND Hwnd { get; private set; }

    public void Dispose()
    {
        if (!Hwnd.IsNull)
        {
            PInvoke.DestroyWindow(Hwnd);
            Hwnd = default;
        }
    }

    private LRESULT OnMessage(HWND hWnd, uint msg, WPARAM wParam, LPARAM lParam)
    {
        if (msg == WM_HOTKEY)
        {
            HotkeyPressed?.Invoke(this, (int)wParam.Value);
        }
        MessageReceived?.Invoke(msg, (nint)wParam.Value, lParam);
        return PInvoke.DefWindowProc(hWnd, msg, wParam, lParam);
    }
}
