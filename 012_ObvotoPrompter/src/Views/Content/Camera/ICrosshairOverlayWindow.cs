/*
 * Contract for a disposable crosshair overlay window placed in screen pixels. It is shown within
 * clamp bounds, sized in device-independent pixels, coloured, lockable and ownable by another
 * window handle, and it reports drag moves and drag completion as points.
 */
using System;
using Windows.Graphics;
using Windows.UI;

namespace Obvoto.Prompter.Views.Content.Camera;

internal interface ICrosshairOverlayWindow : IDisposable
{
    bool IsCreated { get; }

    bool IsVisible { get; }

    void Show(RectInt32 windowRect, RectInt32 clampBounds);

    void Hide();

    void SetLocked(bool isLocked);

    void SetClampBounds(RectInt32 clampBounds);

    void SetSizeDip(double sizeDip);

    void SetColor(Color color);

    void BringToTopmost();

    void SetOwner(nint ownerHwnd);

    event EventHandler<PointInt32> DragMoved;

    event EventHandler<PointInt32> DragCompleted;
}
