using Obvoto.BaseClasses.WinUI.Localization;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.UI.Shell;
using Windows.Win32.UI.WindowsAndMessaging;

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
    private const uint NOTIFYICON_VERSION_4 = 4;
    private const uint TPM_RIGHTBUTTON = 0x0002, TPM_RETURNCMD = 0x0100;
    private const int OpenCommand = 1, ExitCommand = 2;

    private readonly TrayIconConfiguration _configuration;
    private readonly string _toolTip;
    private readonly ILocalizationManager _localization;
    private readonly MessageOnlyWindow _window = new();
    private readonly uint _taskbarCreatedMessage;
    private readonly HICON _icon;
    private readonly HICON _hoverIcon;
    private bool _isShown;

    private HWND WindowHandle => _window.Hwnd;

    public TrayIcon(TrayIconConfiguration configuration, string toolTip, ILocalizationManager localization)
    {
        _configuration = configuration;
        _toolTip = toolTip;
        _localization = localization;
        _taskbarCreatedMessage = PInvoke.RegisterWindowMessage("TaskbarCreated");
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
        if (!PInvoke.Shell_NotifyIcon(NOTIFY_ICON_MESSAGE.NIM_ADD, in data))
        {
            // An icon of this id may be left from an earlier run.
            PInvoke.Shell_NotifyIcon(NOTIFY_ICON_MESSAGE.NIM_DELETE, in data);
            PInvoke.Shell_NotifyIcon(NOTIFY_ICON_MESSAGE.NIM_ADD, in data);
        }
        data.uTimeoutOrVersion = NOTIFYICON_VERSION_4;
        PInvoke.Shell_NotifyIcon(NOTIFY_ICON_MESSAGE.NIM_SETVERSION, in data);
        _isShown = true;
    }

    public void Dispose()
    {
        if (_isShown)
        {
            var data = CreateData(_icon);
            PInvoke.Shell_NotifyIcon(NOTIFY_ICON_MESSAGE.NIM_DELETE, in data);
            _isShown = false;
        }
        _window.Dispose();
        PInvoke.DestroyIcon(_icon);
        PInvoke.DestroyIcon(_hoverIcon);
    }

    /// <summary>Loads an icon file; an ms-appx path stands for a file in the installation folder.</summary>
    private static unsafe HICON LoadIcon(string path)
    {
        const string AppPackageScheme = "ms-appx:///";
        var file = path.StartsWith(AppPackageScheme, StringComparison.OrdinalIgnoreCase)
            ? Path.Combine(AppContext.BaseDirectory, path[AppPackageScheme.Length..].Replace('/', Path.DirectorySeparatorChar))
            : path;
        return new HICON(PInvoke.LoadImage(default, file, GDI_IMAGE_TYPE.IMAGE_ICON, 0, 0, IMAGE_FLAGS.LR_LOADFROMFILE | IMAGE_FLAGS.LR_DEFAULTSIZE).Value);
    }

    private unsafe NOTIFYICONDATAW CreateData(HICON icon) => new()
    {
        cbSize = (uint)sizeof(NOTIFYICONDATAW),
        hWnd = WindowHandle,
        uFlags = NOTIFY_ICON_DATA_FLAGS.NIF_MESSAGE | NOTIFY_ICON_DATA_FLAGS.NIF_ICON | NOTIFY_ICON_DATA_FLAGS.NIF_TIP
                 | NOTIFY_ICON_DATA_FLAGS.NIF_GUID | NOTIFY_ICON_DATA_FLAGS.NIF_SHOWTIP,
        uCallbackMessage = WM_APP_TRAYICON,
        hIcon = icon,
        szTip = _toolTip.Length > 127 ? _toolTip[..127] : _toolTip,
        guidItem = _configuration.TrayIconId,
    };

    private void SetIcon(HICON icon)
    {
        var data = CreateData(icon);
        PInvoke.Shell_NotifyIcon(NOTIFY_ICON_MESSAGE.NIM_MODIFY, in data);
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

    private unsafe void ShowContextMenu(int x, int y)
    {
        var menu = PInvoke.CreatePopupMenu();
        PInvoke.AppendMenu(menu, MENU_ITEM_FLAGS.MF_STRING, OpenCommand, _localization.Get("TrayIcon_Open"));
        PInvoke.AppendMenu(menu, MENU_ITEM_FLAGS.MF_STRING, ExitCommand, _localization.Get("TrayIcon_Exit"));
        // The menu closes when the user clicks elsewhere only if its window is in the foreground.
        PInvoke.SetForegroundWindow(WindowHandle);
        int command = PInvoke.TrackPopupMenuEx(menu, TPM_RETURNCMD | TPM_RIGHTBUTTON, x, y, WindowHandle, null);
        PInvoke.DestroyMenu(menu);
        if (command == OpenCommand)
        {
            OpenRequested?.Invoke(this, EventArgs.Empty);
        }
        else if (command == ExitCommand)
        {
            ExitRequested?.Invoke(this, EventArgs.Empty);
        }
    }
}
