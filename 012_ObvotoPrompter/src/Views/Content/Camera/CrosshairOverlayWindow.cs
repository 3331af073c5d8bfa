/*
 * Shows the crosshair in a topmost Win32 popup that never takes activation and draws with
 * per-pixel alpha. Show creates the native window on its first call, renders it through
 * CrosshairBitmapRenderer, and then corrects the size for the window's own DPI. Each render
 * rebuilds a DIB and presents it with UpdateLayeredWindow, which also sets the window's position
 * and size. When locked, the window is click-through. When unlocked, every hit counts as a caption
 * hit, so the system drags the window. WM_MOVING clamps the window and raises DragMoved, and
 * WM_EXITSIZEMOVE raises DragCompleted with the centre point. A GCHandle passed at creation lets
 * the static window procedure reach this instance; it is freed on WM_NCDESTROY or in Dispose.
 */
using System.Runtime.InteropServices;
using Obvoto.Prompter.Configuration;
using Microsoft.Extensions.Logging;
using Windows.Graphics;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.WindowsAndMessaging;
using WinUIColor = Windows.UI.Color;

namespace Obvoto.Prompter.Views.Content.Camera;

internal sealed partial class CrosshairOverlayWindow : ICrosshairOverlayWindow
{
    /// <summary>
    /// The class is registered under this name, and CreateWindowEx creates windows by the same
    /// name.
    /// </summary>
    private const string _windowClassName = "ObvotoStudioCameraCrosshairWindow";
    /// <summary>
    /// These are hit-test codes returned from WM_NCHITTEST. A caption hit lets the system move the
    /// window, and a transparent hit passes the click to the window underneath.
    /// </summary>
    private const int HTCAPTION = 2;
    private const int HTTRANSPARENT = -1;
    /// <summary>
    /// AC_SRC_ALPHA tells UpdateLayeredWindow that the source bitmap carries premultiplied
    /// per-pixel alpha.
    /// </summary>
    private const byte AC_SRC_OVER = 0;
    private const byte AC_SRC_ALPHA = 1;

    /// <summary>
    /// -1 is the Win32 insert-after value that places a window in the topmost band.
    /// </summary>
    private static readonly HWND HWND_TOPMOST = new((nint)(-1));
    /// <summary>
    /// The delegate is held in a static field so it stays reachable while native code keeps a
    /// function pointer to it.
    /// </summary>
    private static readonly WNDPROC _staticWndProc = StaticWndProc;
    /// <summary>
    /// Lazy ensures the class is registered at most once per process, on the first window creation.
    /// </summary>
    private static readonly Lazy<ushort> _windowClassAtom = new(RegisterWindowClass);

    private readonly ILogger _logger;
    private HWND _hwnd;
    private GCHandle _gcHandle;
    private nint _ownerHwnd;
    /// <summary>
    /// This is the window's screen rectangle in physical pixels. It is updated by renders, resizes
    /// and drags.
    /// </summary>
    private RectInt32 _currentRect;
    /// <summary>
    /// If either the width or the height is not positive, drag clamping is off.
    /// </summary>
    private RectInt32 _clampBounds;
    private double _sizeDip;
    private WinUIColor _color;
    private bool _isLocked;
    private bool _isVisible;
    private bool _isDisposed;

    public CrosshairOverlayWindow(ILogger logger)
    {
        _logger = logger;
        // The size is 60 DIP, which becomes 60 px at 96 DPI and 90 px at 144 DPI.
        _sizeDip = 60.0;
        _color = GlobalDefinitions.CameraCrosshairDefinitions.DefaultColor;
        // The overlay starts locked, so a newly created window is click-through.
        _isLocked = true;
    }

    public event EventHandler<PointInt32>? DragMoved;
    public event EventHandler<PointInt32>? DragCompleted;

    public bool IsCreated => !_hwnd.IsNull;

    public bool IsVisible => _isVisible;

    public void Show(RectInt32 windowRect, RectInt32 clampBounds)
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);

        // The clamp bounds are stored before anything else so the first drag uses the latest
        // bounds.
        _clampBounds = clampBounds;

        if (_hwnd.IsNull)
        {
            CreateNativeWindow(windowRect);
        }

        _currentRect = windowRect;
        // The window is still hidden here, so the first frame is already in place when it appears.
        RenderAndPresent(_currentRect);
        // The window is shown without activating it, so focus stays with the current foreground
        // window.
        _ = PInvoke.ShowWindow(_hwnd, SHOW_WINDOW_CMD.SW_SHOWNOACTIVATE);
        _isVisible = true;

        // The window's own DPI may differ from the one the rect was sized for, so its size is
        // corrected once shown.
        int correctSize = CurrentDpiWindowSize();
        // Only the width is compared because the crosshair is always square.
        if (correctSize != _currentRect.Width)
        {
            ResizeAroundCenter(correctSize);
        }
    }

    public void Hide()
    {
        if (_hwnd.IsNull || !_isVisible)
        {
            return;
        }

        _ = PInvoke.ShowWindow(_hwnd, SHOW_WINDOW_CMD.SW_HIDE);
        _isVisible = false;
    }

    public void SetLocked(bool isLocked)
    {
        if (_isLocked == isLocked)
        {
            return;
        }

        _isLocked = isLocked;

        // With no window yet, the stored flag is applied later by CreateNativeWindow as
        // WS_EX_TRANSPARENT.
        if (_hwnd.IsNull)
        {
            return;
        }

        // This is a read-modify-write of the extended style that toggles only the transparency
        // bit.
        nint exStyle = PInvoke.GetWindowLongPtr(_hwnd, WINDOW_LONG_PTR_INDEX.GWL_EXSTYLE);
        if (isLocked)
        {
            exStyle |= (nint)WINDOW_EX_STYLE.WS_EX_TRANSPARENT;
        }
        else
        {
            exStyle &= ~(nint)WINDOW_EX_STYLE.WS_EX_TRANSPARENT;
        }

        _ = PInvoke.SetWindowLongPtr(_hwnd, WINDOW_LONG_PTR_INDEX.GWL_EXSTYLE, exStyle);

        // Apply the changed extended style to the window.
        _ = Native.SetWindowPos(_hwnd, HWND.Null, 0, 0, 0, 0,
            SET_WINDOW_POS_FLAGS.SWP_FRAMECHANGED
            | SET_WINDOW_POS_FLAGS.SWP_NOACTIVATE
            | SET_WINDOW_POS_FLAGS.SWP_NOMOVE
            | SET_WINDOW_POS_FLAGS.SWP_NOSIZE
            | SET_WINDOW_POS_FLAGS.SWP_NOZORDER);

        if (_isVisible)
        {
            // The edit indicator applies only while unlocked — re-render for the new state.
            RenderAndPresent(_currentRect);
        }
    }

    public void SetClampBounds(RectInt32 clampBounds)
    {
        _clampBounds = clampBounds;
    }

    public void SetSizeDip(double sizeDip)
    {
        // Non-positive sizes are ignored. The new size is not rendered here; it takes effect when
        // Show or a DPI change next computes the window size.
        if (sizeDip > 0)
        {
            _sizeDip = sizeDip;
        }
    }

    public void SetColor(WinUIColor color)
    {
        // Setting the same colour again skips a needless render.
        if (_color == color)
        {
            return;
        }

        _color = color;
        if (_isVisible)
        {
            RenderAndPresent(_currentRect);
        }
    }

    public void BringToTopmost()
    {
        if (_hwnd.IsNull)
        {
            return;
        }

        // This re-inserts the window at the top of the topmost band without moving, sizing or
        // activating it.
        _ = Native.SetWindowPos(_hwnd, HWND_TOPMOST, 0, 0, 0, 0,
            SET_WINDOW_POS_FLAGS.SWP_NOACTIVATE | SET_WINDOW_POS_FLAGS.SWP_NOMOVE | SET_WINDOW_POS_FLAGS.SWP_NOSIZE);
    }

    public void SetOwner(nint ownerHwnd)
    {
        if (_ownerHwnd == ownerHwnd)
        {
            return;
        }

        _ownerHwnd = ownerHwnd;

        if (_hwnd.IsNull)
        {
            return;
        }

        // For a popup, GWLP_HWNDPARENT sets the owner window rather than a parent.
        _ = PInvoke.SetWindowLongPtr(_hwnd, WINDOW_LONG_PTR_INDEX.GWLP_HWNDPARENT, ownerHwnd);

        // Changing the owner does not reorder the window, so raise it explicitly.
        BringToTopmost();
    }

    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }
        _isDisposed = true;

        if (!_hwnd.IsNull)
        {
            // DestroyWindow sends WM_NCDESTROY, which clears the user data and frees the GCHandle.
            // The IsAllocated check below then skips a second free.
            _ = Native.DestroyWindow(_hwnd);
            // The handle is reset so IsCreated reports false.
            _hwnd = default;
        }

        if (_gcHandle.IsAllocated)
        {
            _gcHandle.Free();
        }

        _isVisible = false;
    }

    // ---- Window plumbing ----------------------------------------------------

    private static unsafe ushort RegisterWindowClass()
    {
        // The class name is pinned so lpszClassName points at the string itself.
        fixed (char* classNamePtr = &_windowClassName.GetPinnableReference())
        {
            WNDCLASSW windowClass = new()
            {
                lpfnWndProc = _staticWndProc,
                hInstance = GetModuleInstance(),
                // The class cursor shows the move cursor over the window.
                hCursor = Native.LoadCursor(HINSTANCE.Null, Native.IDC_SIZEALL),
                lpszClassName = new PCWSTR(classNamePtr)
            };

            // An atom of 0 means registration failed. The error is read right after the call,
            // before anything else can overwrite it.
            ushort atom = PInvoke.RegisterClass(in windowClass);
            if (atom == 0)
            {
                throw new InvalidOperationException(
                    $"Failed to register the crosshair overlay window class (win32 error {Marshal.GetLastWin32Error()}).");
            }

            return atom;
        }
    }

    /// <summary>
    /// Creates the hidden layered window at the given rect: a topmost tool window (no taskbar
    /// button) that never takes activation, owned by the current owner, click-through while locked.
    /// The window procedure finds this instance through the GCHandle passed as the creation
    /// parameter (WM_NCCREATE), which WM_NCDESTROY frees.
    /// </summary>
    private void CreateNativeWindow(RectInt32 windowRect)
    {
        // Reading Value forces the one-time class registration before the window is created.
        _ = _windowClassAtom.Value;

        // WS_EX_LAYERED allows UpdateLayeredWindow alpha, WS_EX_TOOLWINDOW keeps the window off
        // the taskbar, and WS_EX_NOACTIVATE stops clicks from taking focus.
        WINDOW_EX_STYLE exStyle = WINDOW_EX_STYLE.WS_EX_LAYERED
            | WINDOW_EX_STYLE.WS_EX_TOOLWINDOW
            | WINDOW_EX_STYLE.WS_EX_TOPMOST
            | WINDOW_EX_STYLE.WS_EX_NOACTIVATE;
        if (_isLocked)
        {
            exStyle |= WINDOW_EX_STYLE.WS_EX_TRANSPARENT;
        }

        // The handle must exist before CreateWindowEx, because WM_NCCREATE arrives during that
        // call.
        _gcHandle = GCHandle.Alloc(this);
        _hwnd = PInvoke.CreateWindowEx(exStyle, _windowClassName, null, WINDOW_STYLE.WS_POPUP,
            windowRect.X, windowRect.Y, windowRect.Width, windowRect.Height,
            new HWND(_ownerHwnd), HMENU.Null, GetModuleInstance(), GCHandle.ToIntPtr(_gcHandle));

        if (_hwnd.IsNull)
        {
            int error = Marshal.GetLastWin32Error();
            // On failure, no WM_NCDESTROY will arrive to free the handle, so it is freed here.
            _gcHandle.Free();
            throw new InvalidOperationException($"Failed to create the crosshair overlay window (win32 error {error}).");
        }

        _logger.LogDebug("Crosshair overlay window created at {X},{Y} ({Width}x{Height})",
            windowRect.X, windowRect.Y, windowRect.Width, windowRect.Height);
    }

    private static unsafe HINSTANCE GetModuleInstance()
    {
        // A null module name returns the handle of the executable that started the process.
        HMODULE moduleHandle = PInvoke.GetModuleHandle(default(PCWSTR));
        return new HINSTANCE(moduleHandle.Value);
    }

    private static unsafe LRESULT StaticWndProc(HWND hwnd, uint msg, WPARAM wParam, LPARAM lParam)
    {
        // Forward to the managed instance; WM_NCCREATE carries the instance pointer that
        // CreateWindowEx was created with (lpParam) and stores it as window user data.
        if (msg == Native.WM_NCCREATE)
        {
            CREATESTRUCTW* createStruct = (CREATESTRUCTW*)lParam.Value;
            _ = PInvoke.SetWindowLongPtr(hwnd, WINDOW_LONG_PTR_INDEX.GWLP_USERDATA, (nint)createStruct->lpCreateParams);
        }

        // Messages that arrive before the user data is set, or after WM_NCDESTROY clears it, fall
        // through to DefWindowProc.
        nint userData = PInvoke.GetWindowLongPtr(hwnd, WINDOW_LONG_PTR_INDEX.GWLP_USERDATA);
        if (userData != 0 && GCHandle.FromIntPtr(userData).Target is CrosshairOverlayWindow instance)
        {
            return instance.WndProc(hwnd, msg, wParam, lParam);
        }

        return PInvoke.DefWindowProc(hwnd, msg, wParam, lParam);
    }

    private LRESULT WndProc(HWND hwnd, uint msg, WPARAM wParam, LPARAM lParam)
    {
        switch (msg)
        {
            case Native.WM_NCHITTEST:
                // Transparent to hits while locked (pass-through); the whole window is a drag handle
                // in edit mode.
                return new LRESULT(_isLocked ? HTTRANSPARENT : HTCAPTION);

            // lParam points to the proposed screen rectangle. Changing it in place changes where
            // the system puts the window during the drag.
            case Native.WM_MOVING:
                unsafe
                {
                    RECT* rect = (RECT*)lParam.Value;
                    ClampMoveRect(rect);
                    _currentRect = ToRectInt32(*rect);
                    DragMoved?.Invoke(this, CenterOf(_currentRect));
                }
                // Returning TRUE tells the system the message was handled.
                return new LRESULT(1);

            // This message arrives once, when the modal move loop that started from the caption
            // hit ends.
            case Native.WM_EXITSIZEMOVE:
                CompleteDrag(hwnd);
                return new LRESULT(0);

            // Example: at 60 DIP, a change to 144 DPI gives a 90 px window.
            case Native.WM_DPICHANGED:
                // The low word of wParam carries the new DPI; the suggested rect is ignored in
                // favor of keeping the center and re-rendering around it at the new DPI.
                ResizeAroundCenter(WindowSizeForDpi((uint)((nint)wParam.Value & 0xFFFF)));
                return new LRESULT(0);

            case Native.WM_NCDESTROY:
                // Break the GCHandle -> window -> GCHandle cycle once the window is gone.
                _ = PInvoke.SetWindowLongPtr(hwnd, WINDOW_LONG_PTR_INDEX.GWLP_USERDATA, (nint)0);
                if (_gcHandle.IsAllocated)
                {
                    _gcHandle.Free();
                }
                return new LRESULT(0);
        }

        return PInvoke.DefWindowProc(hwnd, msg, wParam, lParam);
    }

    private unsafe void ClampMoveRect(RECT* rect)
    {
        // With empty bounds, the proposed rectangle is left as it is.
        if (_clampBounds.Width <= 0 || _clampBounds.Height <= 0)
        {
            return;
        }

        // WM_MOVING fires once per mouse move while dragging. Keep it minimal.
        int width = rect->right - rect->left;
        int height = rect->bottom - rect->top;
        // This keeps the whole window inside the bounds. Example: with bounds X 0 and width 1920
        // and a 90 px window, a left edge of 1900 becomes 1830. If the window is wider than the
        // bounds, Math.Max pins it to the left edge.
        int left = Math.Clamp(rect->left, _clampBounds.X, Math.Max(_clampBounds.X, _clampBounds.X + _clampBounds.Width - width));
        int top = Math.Clamp(rect->top, _clampBounds.Y, Math.Max(_clampBounds.Y, _clampBounds.Y + _clampBounds.Height - height));
        rect->left = left;
        rect->top = top;
        rect->right = left + width;
        rect->bottom = top + height;
    }

    /// <summary>
    /// The final rectangle is read from the system, not reused from the last WM_MOVING, so
    /// DragCompleted reports where the window actually ended up.
    /// </summary>
    private void CompleteDrag(HWND hwnd)
    {
        BOOL success = Native.GetWindowRect(hwnd, out RECT finalRect);
        // If the rectangle cannot be read, no DragCompleted event is raised.
        if (!success)
        {
            return;
        }

        _currentRect = ToRectInt32(finalRect);
        DragCompleted?.Invoke(this, CenterOf(_currentRect));
    }

    private static RectInt32 ToRectInt32(RECT rect)
    {
        return new RectInt32(rect.left, rect.top, rect.right - rect.left, rect.bottom - rect.top);
    }

    private static PointInt32 CenterOf(RectInt32 rect)
    {
        // Integer division drops the remainder for odd sizes. Example: X 100 with width 91 gives
        // 145.
        return new PointInt32(rect.X + (rect.Width / 2), rect.Y + (rect.Height / 2));
    }

    private int CurrentDpiWindowSize()
    {
        // Queried from the window, so the size follows the display the window is on.
        return WindowSizeForDpi(PInvoke.GetDpiForWindow(_hwnd));
    }

    private int WindowSizeForDpi(uint dpi)
    {
        // 96 DPI is 100% scale. Example: 60 DIP at 120 DPI gives 75 px. The minimum of 1 keeps the
        // renderer's positive-size check satisfied.
        return Math.Max(1, (int)Math.Round(_sizeDip * dpi / 96.0));
    }

    /// <summary>
    /// This keeps the current centre fixed. Example: X 100 and width 60 put the centre at 130, so a
    /// new size of 90 gives X 85.
    /// </summary>
    private void ResizeAroundCenter(int newSize)
    {
        if (_hwnd.IsNull || (newSize == _currentRect.Width && newSize == _currentRect.Height))
        {
            return;
        }

        int centerX = _currentRect.X + (_currentRect.Width / 2);
        int centerY = _currentRect.Y + (_currentRect.Height / 2);
        _currentRect = new RectInt32(centerX - (newSize / 2), centerY - (newSize / 2), newSize, newSize);
        RenderAndPresent(_currentRect);
    }

    /// Renders the crosshair into a 32-bit premultiplied DIB and composites it through
    /// UpdateLayeredWindow for per-pixel alpha.
    private unsafe void RenderAndPresent(RectInt32 rect)
    {
        if (_hwnd.IsNull)
        {
            return;
        }

        // The DPI sets only the stroke widths; the bitmap size comes from the rectangle.
        uint dpi = PInvoke.GetDpiForWindow(_hwnd);
        byte[] pixels = CrosshairBitmapRenderer.Render(rect.Width, dpi / 96.0, isEditing: !_isLocked, color: _color);

        // The screen DC is the destination DC for UpdateLayeredWindow and the reference for the
        // memory DC.
        HDC screenDC = Native.GetDC(HWND.Null);
        if (screenDC.IsNull)
        {
            return;
        }

        try
        {
            HDC memoryDC = PInvoke.CreateCompatibleDC(screenDC);
            if (memoryDC.IsNull)
            {
                return;
            }

            try
            {
                BITMAPINFO bitmapInfo = new()
                {
                    bmiHeader = new BITMAPINFOHEADER
                    {
                        biSize = (uint)sizeof(BITMAPINFOHEADER),
                        biWidth = rect.Width,
                        // Negative height = top-down DIB, matching the renderer's row order.
                        biHeight = -rect.Height,
                        biPlanes = 1,
                        biBitCount = 32,
                        biCompression = Native.BI_RGB
                    }
                };

                void* bits = null;
                // CreateDIBSection allocates the pixel memory and returns a pointer to it in bits.
                // The rendered bytes are copied there.
                HBITMAP dib = Native.CreateDIBSection(memoryDC, &bitmapInfo, DIB_USAGE.DIB_RGB_COLORS, &bits, HANDLE.Null, 0);
                if (dib.IsNull || (nuint)(nint)bits == 0)
                {
                    _logger.LogWarning("Failed to allocate the crosshair DIB section ({Width}x{Height})", rect.Width, rect.Height);
                    return;
                }

                try
                {
                    // The renderer's premultiplied BGRA rows from top to bottom match this 32-bit
                    // top-down DIB byte for byte.
                    Marshal.Copy(pixels, 0, (nint)bits, pixels.Length);

                    // The DIB is selected into the memory DC so it becomes the source surface. The
                    // previous object is kept so it can be restored.
                    HGDIOBJ previousBitmap = Native.SelectObject(memoryDC, dib);

                    System.Drawing.Point position = new(rect.X, rect.Y);
                    SIZE size = new(rect.Width, rect.Height);
                    System.Drawing.Point source = new(0, 0);
                    // A constant alpha of 255 leaves the per-pixel alpha as the only transparency.
                    BLENDFUNCTION blend = new()
                    {
                        BlendOp = AC_SRC_OVER,
                        BlendFlags = 0,
                        SourceConstantAlpha = 255,
                        AlphaFormat = AC_SRC_ALPHA
                    };

                    // This one call moves and resizes the window to the rectangle and replaces its
                    // content.
                    BOOL updated = Native.UpdateLayeredWindow(_hwnd, screenDC, &position, &size, memoryDC, &source,
                        new COLORREF(0), &blend, UPDATE_LAYERED_WINDOW_FLAGS.ULW_ALPHA);

                    // A failed update is logged rather than thrown, and the window keeps its
                    // previous content.
                    if (!updated)
                    {
                        _logger.LogWarning("UpdateLayeredWindow failed for the crosshair overlay (win32 error {Error})",
                            Marshal.GetLastWin32Error());
                    }

                    // The original object is selected back before the finally block deletes the
                    // DIB, so the bitmap is not deleted while still selected.
                    _ = Native.SelectObject(memoryDC, previousBitmap);
                }
                finally
                {
                    _ = Native.DeleteObject(dib);
                }
            }
            finally
            {
                _ = PInvoke.DeleteDC(memoryDC);
            }
        }
        finally
        {
            _ = Native.ReleaseDC(HWND.Null, screenDC);
        }
    }
}
