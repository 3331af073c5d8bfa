using System.Runtime.InteropServices;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// The application's icon in the notification area (Shell_NotifyIcon), identified by
/// <see cref="TrayIconConfiguration.TrayIconId"/>. A click raises <see cref="OpenRequested"/>; its context menu
/// offers open and exit. The icon shows <see cref="TrayIconConfiguration.TrayIconHover"/> while the pointer is
/// over it, and comes back when Explorer restarts. It lives on a <see cref="MessageOnlyWindow"/> of the UI thread.
/// </summary>
public sealed partial class TrayIcon : IDisposable
{
    private const uint WM_APP_TRAYICON = 0x8001;
    private const uint WM_CONTEXTMENU = 0x007B;
    private const uint WM_LBUTTONUP = 0x0202;
    private const uint NIN_SELECT = 0x0400;
    private const uint NIN_KEYSELECT = 0x0401;
    private const uint NIN_POPUPOPEN = 0x0406;
    private const uint NIN_POPUPCLOSE = 0x0407;
    private const uint NIM_ADD = 0, NIM_MODIFY = 1, NIM_DELETE = 2, NIM_SETVERSION = 4;
    private const uint NIF_MESSAGE = 0x01, NIF_ICON = 0x02, NIF_TIP = 0x04, NIF_GUID = 0x20, NIF_SHOWTIP = 0x80;
    private const uint NOTIFYICON_VERSION_4 = 4;
    private const uint IMAGE_ICON = 1, LR_LOADFROMFILE = 0x10, LR_DEFAULTSIZE = 0x40;
    private const uint MF_STRING = 0, TPM_RIGHTBUTTON = 0x0002, TPM_RETURNCMD = 0x0100;
    private const int OpenCommand = 1, ExitCommand = 2;

    private readonly TrayIconConfiguration _configuration;
    private readonly string _toolTip;
    private readonly ILocalizationManager _localization;
    private readonly MessageOnlyWindow _window = new();
    private readonly uint _taskbarCreatedMessage;
    private readonly nint _icon;
    private readonly nint _hoverIcon;
    private bool _isShown;

    private unsafe nint WindowHandle => (nint)_window.Hwnd.Value;

    public TrayIcon(TrayIconConfiguration configuration, string toolTip, ILocalizationManager localization)
    {
        _configuration = configuration;
        _toolTip = toolTip;
        _localization = localization;
        _taskbarCreatedMessage = RegisterWindowMessageW("TaskbarCreated");
        _icon = LoadIcon(configuration.TrayIcon);
        _hoverIcon = LoadIcon(configuration.TrayIconHover);

        _window.MessageReceived += OnMessage;
    }

    /// <summary>The user clicked the icon or chose to open the application.</summary>
    public event EventHandler? OpenRequested;

    /// <summary>The user chose to exit the application.</summary>
    public event EventHandler? ExitRequested;

    /// <summary>Puts the icon into the notification area.</summary>
    public void Show()
    {
        var data = CreateData(_icon);
        if (!Shell_NotifyIconW(NIM_ADD, ref data))
        {
            // An icon of this id may be left from an earlier run.
            Shell_NotifyIconW(NIM_DELETE, ref data);
            Shell_NotifyIconW(NIM_ADD, ref data);
        }
        data.uVersion = NOTIFYICON_VERSION_4;
        Shell_NotifyIconW(NIM_SETVERSION, ref data);
        _isShown = true;
    }

    public void Dispose()
    {
        if (_isShown)
        {
            var data = CreateData(_icon);
            Shell_NotifyIconW(NIM_DELETE, ref data);
            _isShown = false;
        }
        _window.Dispose();
        DestroyIcon(_icon);
        DestroyIcon(_hoverIcon);
    }

    /// <summary>Loads an icon file; an ms-appx path stands for a file in the installation folder.</summary>
    private static nint LoadIcon(string path)
    {
        const string AppPackageScheme = "ms-appx:///";
        var file = path.StartsWith(AppPackageScheme, StringComparison.OrdinalIgnoreCase)
            ? Path.Combine(AppContext.BaseDirectory, path[AppPackageScheme.Length..].Replace('/', Path.DirectorySeparatorChar))
            : path;
        return LoadImageW(0, file, IMAGE_ICON, 0, 0, LR_LOADFROMFILE | LR_DEFAULTSIZE);
    }

    private NOTIFYICONDATAW CreateData(nint icon) => new()
    {
        cbSize = (uint)Marshal.SizeOf<NOTIFYICONDATAW>(),
        hWnd = WindowHandle,
        uFlags = NIF_MESSAGE | NIF_ICON | NIF_TIP | NIF_GUID | NIF_SHOWTIP,
        uCallbackMessage = WM_APP_TRAYICON,
        hIcon = icon,
        szTip = _toolTip.Length > 127 ? _toolTip[..127] : _toolTip,
        guidItem = _configuration.TrayIconId,
    };

    private void SetIcon(nint icon)
    {
        var data = CreateData(icon);
        Shell_NotifyIconW(NIM_MODIFY, ref data);
    }

    private void OnMessage(uint msg, nint wParam, nint lParam)
    {
        if (msg == _taskbarCreatedMessage && _isShown)
        {
            Show();
        }
        else if (msg == WM_APP_TRAYICON)
        {
            switch ((uint)(lParam & 0xFFFF))
            {
                case WM_LBUTTONUP or NIN_SELECT or NIN_KEYSELECT:
                    OpenRequested?.Invoke(this, EventArgs.Empty);
                    break;
                case WM_CONTEXTMENU:
                    ShowContextMenu((short)(wParam & 0xFFFF), (short)((wParam >> 16) & 0xFFFF));
                    break;
                case NIN_POPUPOPEN:
                    SetIcon(_hoverIcon);
                    break;
                case NIN_POPUPCLOSE:
                    SetIcon(_icon);
                    break;
            }
        }
    }

    private void ShowContextMenu(int x, int y)
    {
        var menu = CreatePopupMenu();
        AppendMenuW(menu, MF_STRING, OpenCommand, _localization.Get("TrayIcon_Open"));
        AppendMenuW(menu, MF_STRING, ExitCommand, _localization.Get("TrayIcon_Exit"));
        // The menu closes when the user clicks elsewhere only if its window is in the foreground.
        SetForegroundWindow(WindowHandle);
        var command = TrackPopupMenuEx(menu, TPM_RETURNCMD | TPM_RIGHTBUTTON, x, y, WindowHandle, 0);
        DestroyMenu(menu);
        if (command == OpenCommand)
        {
            OpenRequested?.Invoke(this, EventArgs.Empty);
        }
        else if (command == ExitCommand)
        {
            ExitRequested?.Invoke(this, EventArgs.Empty);
        }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct NOTIFYICONDATAW
    {
        public uint cbSize;
        public nint hWnd;
        public uint uID;
        public uint uFlags;
        public uint uCallbackMessage;
        public nint hIcon;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szTip;
        public uint dwState;
        public uint dwStateMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string szInfo;
        public uint uVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szInfoTitle;
        public uint dwInfoFlags;
        public Guid guidItem;
        public nint hBalloonIcon;
    }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    private static extern bool Shell_NotifyIconW(uint dwMessage, ref NOTIFYICONDATAW lpData);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern uint RegisterWindowMessageW(string lpString);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern nint LoadImageW(nint hInst, string name, uint type, int cx, int cy, uint fuLoad);

    [DllImport("user32.dll")]
    private static extern bool DestroyIcon(nint hIcon);

    [DllImport("user32.dll")]
    private static extern nint CreatePopupMenu();

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern bool AppendMenuW(nint hMenu, uint uFlags, nint uIDNewItem, string lpNewItem);

    [DllImport("user32.dll")]
    private static extern int TrackPopupMenuEx(nint hMenu, uint uFlags, int x, int y, nint hwnd, nint lptpm);

    [DllImport("user32.dll")]
    private static extern bool DestroyMenu(nint hMenu);

    [DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(nint hWnd);
}
