/*
 * Declares the USER32 and SHELL32 imports and flag enums for global hotkeys, a notification-area
 * icon and its popup menu, plus the NOTIFYICONDATAW layout that Shell_NotifyIcon reads. A window
 * from CreateWindowEx receives the notifications, and RegisterWindowMessage supplies message
 * numbers that other processes can share. LoadImage yields the icon handle placed in
 * NOTIFYICONDATAW.hIcon, and Shell_NotifyIcon adds, changes or removes the icon. A menu built with
 * CreatePopupMenu and AppendMenu is shown with TrackPopupMenuEx and freed with DestroyMenu.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.UI.Input.KeyboardAndMouse;
using Windows.Win32.UI.Shell;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32
{
    /// <summary>Imports for global hotkeys, the notification-area icon and its popup menu.</summary>
    public static partial class PInvoke
    {
        /// <summary>
        /// id must be unique for hWnd. The key combination posts WM_HOTKEY to hWnd until
        /// UnregisterHotKey is called with the same hWnd and id, and registration fails when the
        /// combination is already taken.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
        [SupportedOSPlatform("windows5.0")]
        public static extern BOOL RegisterHotKey(HWND hWnd, int id, HOT_KEY_MODIFIERS fsModifiers, uint vk);

        [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
        [SupportedOSPlatform("windows5.0")]
        public static extern BOOL UnregisterHotKey(HWND hWnd, int id);

        /// <summary>
        /// Returns the same message number for the same string throughout the session, so separate
        /// windows can agree on a message, such as the shell's TaskbarCreated, after which tray
        /// icons must be added again.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "RegisterWindowMessageW", SetLastError = true, CharSet = CharSet.Unicode)]
        [SupportedOSPlatform("windows5.0")]
        public static extern uint RegisterWindowMessage(string lpString);

        /// <summary>
        /// With LR_LOADFROMFILE, name is a file path; cx and cy of 0 with LR_DEFAULTSIZE give the
        /// system's default size. The generic HANDLE is cast by the caller to the requested image
        /// type.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "LoadImageW", SetLastError = true, CharSet = CharSet.Unicode)]
        [SupportedOSPlatform("windows5.0")]
        public static extern HANDLE LoadImage(HINSTANCE hInst, string name, GDI_IMAGE_TYPE type, int cx, int cy, IMAGE_FLAGS fuLoad);

        /// <summary>
        /// Not to be called for icons loaded with LR_SHARED.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
        [SupportedOSPlatform("windows5.0")]
        public static extern BOOL DestroyIcon(HICON hIcon);

        [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
        [SupportedOSPlatform("windows5.0")]
        public static extern HMENU CreatePopupMenu();

        /// <summary>
        /// lpNewItem is the item text for MF_STRING and may be null for MF_SEPARATOR. uIDNewItem is
        /// the command id reported when the item is chosen.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "AppendMenuW", SetLastError = true, CharSet = CharSet.Unicode)]
        [SupportedOSPlatform("windows5.0")]
        public static extern BOOL AppendMenu(HMENU hMenu, MENU_ITEM_FLAGS uFlags, nuint uIDNewItem, string? lpNewItem);

        /// <summary>
        /// uFlags is a raw TPM_ value. Making hwnd the foreground window first with
        /// SetForegroundWindow lets the menu close when the user clicks elsewhere.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
        [SupportedOSPlatform("windows5.0")]
        public static extern unsafe BOOL TrackPopupMenuEx(HMENU hMenu, uint uFlags, int x, int y, HWND hwnd, [Optional] TPMPARAMS* lptpm);

        [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
        [SupportedOSPlatform("windows5.0")]
        public static extern BOOL DestroyMenu(HMENU hMenu);

        [DllImport("USER32.dll", ExactSpelling = true)]
        [SupportedOSPlatform("windows5.0")]
        public static extern BOOL SetForegroundWindow(HWND hWnd);

        [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
        [SupportedOSPlatform("windows5.0")]
        public static extern BOOL DestroyWindow(HWND hWnd);

        /// <summary>
        /// lpParam reaches the window's WM_CREATE through CREATESTRUCT. Without WS_VISIBLE the
        /// window stays hidden, which is enough for a window that only receives messages.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "CreateWindowExW", SetLastError = true, CharSet = CharSet.Unicode)]
        [SupportedOSPlatform("windows5.0")]
        public static extern HWND CreateWindowEx(WINDOW_EX_STYLE dwExStyle, string? lpClassName, string? lpWindowName, WINDOW_STYLE dwStyle, int X, int Y, int nWidth, int nHeight, HWND hWndParent, HMENU hMenu, HINSTANCE hInstance, [Optional] IntPtr lpParam);

        /// <summary>
        /// No SetLastError here, so failure shows only as a false result.
        /// </summary>
        [DllImport("SHELL32.dll", ExactSpelling = true, EntryPoint = "Shell_NotifyIconW")]
        [SupportedOSPlatform("windows5.0")]
        public static extern unsafe BOOL Shell_NotifyIcon(NOTIFY_ICON_MESSAGE dwMessage, NOTIFYICONDATAW* lpData);

        /// <inheritdoc cref="Shell_NotifyIcon(NOTIFY_ICON_MESSAGE, NOTIFYICONDATAW*)"/>
        [SupportedOSPlatform("windows5.0")]
        public static unsafe BOOL Shell_NotifyIcon(NOTIFY_ICON_MESSAGE dwMessage, in NOTIFYICONDATAW lpData)
        {
            // Passed by pointer: the struct's character buffers must not go through the marshaller.
            fixed (NOTIFYICONDATAW* lpDataLocal = &lpData)
            {
                return Shell_NotifyIcon(dwMessage, lpDataLocal);
            }
        }
    }
}

namespace Windows.Win32.UI.WindowsAndMessaging
{
    /// <summary>
    /// Selects what LoadImage creates. Icon is 1 and cursor 2, so the members are not declared in
    /// numeric order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum GDI_IMAGE_TYPE : uint
    {
        IMAGE_BITMAP = 0U,
        IMAGE_CURSOR = 2U,
        IMAGE_ICON = 1U,
    }

    /// <summary>
    /// Bits combine with |, and LR_DEFAULTCOLOR is 0 and sets nothing: LR_LOADFROMFILE |
    /// LR_DEFAULTSIZE is 0x10 | 0x40 = 0x50.
    /// </summary>
    [Flags]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum IMAGE_FLAGS : uint
    {
        LR_DEFAULTCOLOR = 0x00000000,
        LR_MONOCHROME = 0x00000001,
        LR_LOADFROMFILE = 0x00000010,
        LR_LOADTRANSPARENT = 0x00000020,
        LR_DEFAULTSIZE = 0x00000040,
        LR_VGACOLOR = 0x00000080,
        LR_LOADMAP3DCOLORS = 0x00001000,
        LR_CREATEDIBSECTION = 0x00002000,
        LR_SHARED = 0x00008000,
    }

    /// <summary>
    /// MF_STRING, MF_ENABLED and MF_UNCHECKED are all 0, so they are the defaults and HasFlag is
    /// true for them on any value; MF_GRAYED | MF_CHECKED is 0x9.
    /// </summary>
    [Flags]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum MENU_ITEM_FLAGS : uint
    {
        MF_STRING = 0x00000000,
        MF_ENABLED = 0x00000000,
        MF_UNCHECKED = 0x00000000,
        MF_GRAYED = 0x00000001,
        MF_DISABLED = 0x00000002,
        MF_BITMAP = 0x00000004,
        MF_CHECKED = 0x00000008,
        MF_POPUP = 0x00000010,
        MF_MENUBARBREAK = 0x00000020,
        MF_MENUBREAK = 0x00000040,
        MF_OWNERDRAW = 0x00000100,
        MF_SEPARATOR = 0x00000800,
        MF_DEFAULT = 0x00001000,
    }

    /// <summary>
    /// cbSize must hold the struct's size. rcExclude is a screen rectangle that the menu avoids
    /// covering.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public struct TPMPARAMS
    {
        public uint cbSize;
        public global::Windows.Win32.Foundation.RECT rcExclude;
    }

    /// <summary>
    /// WS_EX_TOOLWINDOW keeps a window off the taskbar, and WS_EX_APPWINDOW puts it there.
    /// </summary>
    [Flags]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum WINDOW_EX_STYLE : uint
    {
        WS_EX_TOOLWINDOW = 0x00000080,
        WS_EX_TOPMOST = 0x00000008,
        WS_EX_TRANSPARENT = 0x00000020,
        WS_EX_LAYERED = 0x00080000,
        WS_EX_NOACTIVATE = 0x08000000,
        WS_EX_APPWINDOW = 0x00040000,
    }

    /// <summary>
    /// WS_OVERLAPPEDWINDOW combines caption, system menu, thick frame and both boxes: 0xC00000 +
    /// 0x80000 + 0x40000 + 0x20000 + 0x10000 = 0xCF0000.
    /// </summary>
    [Flags]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum WINDOW_STYLE : uint
    {
        WS_OVERLAPPED = 0x00000000,
        WS_POPUP = 0x80000000,
        WS_CHILD = 0x40000000,
        WS_VISIBLE = 0x10000000,
        WS_DISABLED = 0x08000000,
        WS_CAPTION = 0x00C00000,
        WS_SYSMENU = 0x00080000,
        WS_THICKFRAME = 0x00040000,
        WS_MINIMIZEBOX = 0x00020000,
        WS_MAXIMIZEBOX = 0x00010000,
        WS_OVERLAPPEDWINDOW = 0x00CF0000,
    }
}

namespace Windows.Win32.UI.Shell
{
    /// <summary>
    /// NIM_ADD fails when an icon with the same hWnd and uID, or the same guidItem, already exists.
    /// NIM_SETVERSION reads the version from uTimeoutOrVersion.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum NOTIFY_ICON_MESSAGE : uint
    {
        NIM_ADD = 0x00000000,
        NIM_MODIFY = 0x00000001,
        NIM_DELETE = 0x00000002,
        NIM_SETFOCUS = 0x00000003,
        NIM_SETVERSION = 0x00000004,
    }

    /// <summary>
    /// uFlags says which NOTIFYICONDATAW fields are read; NIF_MESSAGE | NIF_ICON | NIF_TIP is 0x7,
    /// which makes uCallbackMessage, hIcon and szTip count.
    /// </summary>
    [Flags]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum NOTIFY_ICON_DATA_FLAGS : uint
    {
        NIF_MESSAGE = 0x00000001,
        NIF_ICON = 0x00000002,
        NIF_TIP = 0x00000004,
        NIF_STATE = 0x00000008,
        NIF_INFO = 0x00000010,
        NIF_GUID = 0x00000020,
        NIF_REALTIME = 0x00000040,
        NIF_SHOWTIP = 0x00000080,
    }

    /// <summary>The notification-area icon (shellapi.h, Unicode, Vista layout).</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public struct NOTIFYICONDATAW
    {
        /// <summary>
        /// Set to the struct's size so the shell knows which layout it was given.
        /// </summary>
        public uint cbSize;
        public global::Windows.Win32.Foundation.HWND hWnd;
        /// <summary>
        /// Together with hWnd, this identifies the icon unless NIF_GUID makes guidItem the key.
        /// </summary>
        public uint uID;
        public NOTIFY_ICON_DATA_FLAGS uFlags;
        /// <summary>
        /// Sent to hWnd for mouse and keyboard events over the icon, and read only with
        /// NIF_MESSAGE.
        /// </summary>
        public uint uCallbackMessage;
        public global::Windows.Win32.UI.WindowsAndMessaging.HICON hIcon;
        /// <summary>
        /// Inline 128-character buffer for the null-terminated tooltip, which leaves at most 127
        /// characters of text.
        /// </summary>
        public global::Windows.Win32.__char_128 szTip;
        public uint dwState;
        public uint dwStateMask;
        public global::Windows.Win32.__char_256 szInfo;
        /// <summary>
        /// Holds the balloon timeout with NIF_INFO, and the version number for NIM_SETVERSION.
        /// </summary>
        public uint uTimeoutOrVersion;
        public global::Windows.Win32.__char_64 szInfoTitle;
        public uint dwInfoFlags;
        public Guid guidItem;
        public global::Windows.Win32.UI.WindowsAndMessaging.HICON hBalloonIcon;
    }
}
