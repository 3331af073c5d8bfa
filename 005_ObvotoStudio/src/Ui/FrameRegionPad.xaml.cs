/*
 * Shows a camera frame region as a rectangle with four corner handles, drawn over a surface sized
 * to an aspect ratio, and lets the user drag it to change zoom, pan and tilt. Dependency
 * properties carry the current zoom, pan and tilt and their limits, and a change to any of them
 * redraws the rectangle through FrameGeometry.ToRect unless a drag is under way. Pointer handlers
 * attached on load track one left-button press. A press on a grip records the starting state,
 * movement past a small threshold captures the pointer and starts a drag, and each later move gets
 * a new rectangle and PTZ from FrameRegionPadGeometry.ComputeDrag, draws it and raises
 * FrameChangeRequested. Release, cancel or capture loss ends the interaction and redraws from the
 * bound properties.
 */
using System;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;

namespace Obvoto.Studio.Ui;

public sealed partial class FrameRegionPad : UserControl
{
    /// <summary>
    /// Cursors are created once and shared by every instance; UpdateCursor picks one per grip.
    /// </summary>
    private static readonly InputSystemCursor _arrowCursor = InputSystemCursor.Create(InputSystemCursorShape.Arrow);
    private static readonly InputSystemCursor _sizeAllCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeAll);
    private static readonly InputSystemCursor _sizeNorthwestSoutheastCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeNorthwestSoutheast);
    private static readonly InputSystemCursor _sizeNortheastSouthwestCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeNortheastSouthwest);
    private static readonly InputSystemCursor _sizeWestEastCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeWestEast);
    private static readonly InputSystemCursor _sizeNorthSouthCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeNorthSouth);

    /// <summary>
    /// Used whenever AspectRatio is not positive, which includes zero, negative values and NaN,
    /// because the `&gt; 0` test fails for each of them.
    /// </summary>
    private const double _fallbackAspectRatio = 16d / 9d;
    /// <summary>
    /// A drag starts once the pointer moves this far from the press point on either axis, in
    /// RectCanvas coordinates; smaller moves leave the press pending.
    /// </summary>
    private const double _dragThresholdPx = 4;
    private const double _hitTestTolerancePx = 8;

    /// <summary>
    /// A change remeasures the control and refits the surface to the last known host size.
    /// </summary>
    public static readonly DependencyProperty AspectRatioProperty = DependencyProperty.Register(
        nameof(AspectRatio), typeof(double), typeof(FrameRegionPad), new PropertyMetadata(_fallbackAspectRatio, OnAspectRatioChanged));

    /// <summary>
    /// Zoom, pan and tilt values and their limits all redraw the rectangle on change; ZoomMaximum
    /// is read only by drags, so redrawing for it changes nothing visible.
    /// </summary>
    public static readonly DependencyProperty ZoomValueProperty = DependencyProperty.Register(
        nameof(ZoomValue), typeof(double), typeof(FrameRegionPad), new PropertyMetadata(1d, OnGeometryPropertyChanged));

    public static readonly DependencyProperty ZoomMinimumProperty = DependencyProperty.Register(
        nameof(ZoomMinimum), typeof(double), typeof(FrameRegionPad), new PropertyMetadata(1d, OnGeometryPropertyChanged));

    public static readonly DependencyProperty ZoomMaximumProperty = DependencyProperty.Register(
        nameof(ZoomMaximum), typeof(double), typeof(FrameRegionPad), new PropertyMetadata(4d, OnGeometryPropertyChanged));

    public static readonly DependencyProperty PanPercentProperty = DependencyProperty.Register(
        nameof(PanPercent), typeof(int), typeof(FrameRegionPad), new PropertyMetadata(0, OnGeometryPropertyChanged));

    public static readonly DependencyProperty TiltPercentProperty = DependencyProperty.Register(
        nameof(TiltPercent), typeof(int), typeof(FrameRegionPad), new PropertyMetadata(0, OnGeometryPropertyChanged));

    public static readonly DependencyProperty PanExtentProperty = DependencyProperty.Register(
        nameof(PanExtent), typeof(int), typeof(FrameRegionPad), new PropertyMetadata(100, OnGeometryPropertyChanged));

    public static readonly DependencyProperty TiltExtentProperty = DependencyProperty.Register(
        nameof(TiltExtent), typeof(int), typeof(FrameRegionPad), new PropertyMetadata(100, OnGeometryPropertyChanged));

    /// <summary>
    /// Set true only after a drag has passed the threshold and captured the pointer, and set false
    /// again on finish or unload.
    /// </summary>
    public static readonly DependencyProperty IsInteractingProperty = DependencyProperty.Register(
        nameof(IsInteracting), typeof(bool), typeof(FrameRegionPad), new PropertyMetadata(false));

    /// <summary>
    /// When false, the interior grip neither starts a drag nor shows the move cursor, but the
    /// corner grips still work.
    /// </summary>
    public static readonly DependencyProperty IsPanTiltEnabledProperty = DependencyProperty.Register(
        nameof(IsPanTiltEnabled), typeof(bool), typeof(FrameRegionPad), new PropertyMetadata(true, OnPanTiltEnabledChanged));

    /// <summary>
    /// The handlers are kept in fields so that OnUnloaded can pass the same delegate instances to
    /// RemoveHandler.
    /// </summary>
    private readonly PointerEventHandler _pointerPressedHandler;
    private readonly PointerEventHandler _pointerMovedHandler;
    private readonly PointerEventHandler _pointerReleasedHandler;
    private readonly PointerEventHandler _pointerCanceledHandler;
    private readonly PointerEventHandler _pointerCaptureLostHandler;

    /// <summary>
    /// Holds the last size given to FitSurface so that an aspect ratio change can refit without a
    /// new size event.
    /// </summary>
    private Size _availableSize;
    /// <summary>
    /// Set on an accepted press, before any movement, whereas _isDragging is set only once the
    /// threshold is passed and capture succeeds.
    /// </summary>
    private bool _isPointerPressed;
    private bool _isDragging;
    private uint _pointerId;
    private Point _pressPoint;
    private FrameGrip _pressGrip;
    /// <summary>
    /// Snapshot taken at press time; ComputeDrag works from this rectangle plus the total offset
    /// from _pressPoint, not from step-by-step deltas.
    /// </summary>
    private FrameRect _originRect;
    private FrameGrip _hoverGrip;

    public double AspectRatio { get => (double)GetValue(AspectRatioProperty); set => SetValue(AspectRatioProperty, value); }
    public double ZoomValue { get => (double)GetValue(ZoomValueProperty); set => SetValue(ZoomValueProperty, value); }
    public double ZoomMinimum { get => (double)GetValue(ZoomMinimumProperty); set => SetValue(ZoomMinimumProperty, value); }
    public double ZoomMaximum { get => (double)GetValue(ZoomMaximumProperty); set => SetValue(ZoomMaximumProperty, value); }
    public int PanPercent { get => (int)GetValue(PanPercentProperty); set => SetValue(PanPercentProperty, value); }
    public int TiltPercent { get => (int)GetValue(TiltPercentProperty); set => SetValue(TiltPercentProperty, value); }
    public int PanExtent { get => (int)GetValue(PanExtentProperty); set => SetValue(PanExtentProperty, value); }
    public int TiltExtent { get => (int)GetValue(TiltExtentProperty); set => SetValue(TiltExtentProperty, value); }
    public bool IsInteracting { get => (bool)GetValue(IsInteractingProperty); set => SetValue(IsInteractingProperty, value); }
    public bool IsPanTiltEnabled { get => (bool)GetValue(IsPanTiltEnabledProperty); set => SetValue(IsPanTiltEnabledProperty, value); }

    /// <summary>
    /// Raised on every drag move with the computed PTZ. The control never writes its own
    /// properties, so on release UpdateRect redraws from whatever values the listener has pushed
    /// back, and the rectangle snaps back if none were pushed.
    /// </summary>
    internal event EventHandler<FramePtz>? FrameChangeRequested;

    public FrameRegionPad()
    {
        this.InitializeComponent();
        _pointerPressedHandler = this.OnSurfacePointerPressed;
        _pointerMovedHandler = this.OnSurfacePointerMoved;
        _pointerReleasedHandler = this.OnSurfacePointerReleased;
        _pointerCanceledHandler = this.OnSurfacePointerCanceled;
        _pointerCaptureLostHandler = this.OnSurfacePointerCaptureLost;
        this.ProtectedCursor = _arrowCursor;
        // DrawRect scales by the canvas's actual size, so any change in the canvas size needs a
        // redraw.
        this.RectCanvas.SizeChanged += this.OnRectCanvasSizeChanged;
        this.Loaded += this.OnLoaded;
        this.Unloaded += this.OnUnloaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // handledEventsToo lets the surface see pointer events that child elements such as the
        // handles have already marked handled.
        this.Surface.AddHandler(UIElement.PointerPressedEvent, _pointerPressedHandler, handledEventsToo: true);
        this.Surface.AddHandler(UIElement.PointerMovedEvent, _pointerMovedHandler, handledEventsToo: true);
        this.Surface.AddHandler(UIElement.PointerReleasedEvent, _pointerReleasedHandler, handledEventsToo: true);
        this.Surface.AddHandler(UIElement.PointerCanceledEvent, _pointerCanceledHandler, handledEventsToo: true);
        this.Surface.AddHandler(UIElement.PointerCaptureLostEvent, _pointerCaptureLostHandler, handledEventsToo: true);
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        this.Surface.RemoveHandler(UIElement.PointerPressedEvent, _pointerPressedHandler);
        this.Surface.RemoveHandler(UIElement.PointerMovedEvent, _pointerMovedHandler);
        this.Surface.RemoveHandler(UIElement.PointerReleasedEvent, _pointerReleasedHandler);
        this.Surface.RemoveHandler(UIElement.PointerCanceledEvent, _pointerCanceledHandler);
        this.Surface.RemoveHandler(UIElement.PointerCaptureLostEvent, _pointerCaptureLostHandler);
        // Clears any drag in progress; otherwise _isDragging could stay set and block UpdateRect
        // after the control is loaded again.
        this.ResetInteractionState();
    }

    private static void OnAspectRatioChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var pad = (FrameRegionPad)d;
        pad.InvalidateMeasure();
        pad.FitSurface(pad._availableSize);
    }

    /// <summary>
    /// Takes the height from the given width. For example, width 644 with a 2 px border on each
    /// side at 16:9 gives (644 − 4) / (16/9) + 4 = 364, capped at the available height. An infinite
    /// or non-positive width defers to the base measure.
    /// </summary>
    protected override Size MeasureOverride(Size availableSize)
    {
        if (double.IsInfinity(availableSize.Width) || availableSize.Width <= 0)
        {
            return base.MeasureOverride(availableSize);
        }

        var aspect = this.AspectRatio > 0 ? this.AspectRatio : _fallbackAspectRatio;
        var horizontalBorder = this.Surface.BorderThickness.Left + this.Surface.BorderThickness.Right;
        var verticalBorder = this.Surface.BorderThickness.Top + this.Surface.BorderThickness.Bottom;
        var desiredHeight = Math.Max(availableSize.Width - horizontalBorder, 0) / aspect + verticalBorder;
        var measured = new Size(availableSize.Width, Math.Min(desiredHeight, availableSize.Height));
        base.MeasureOverride(measured);
        return measured;
    }

    private static void OnGeometryPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((FrameRegionPad)d).UpdateRect();
    }

    private static void OnPanTiltEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var pad = (FrameRegionPad)d;
        pad.UpdateCursor(pad._hoverGrip);
    }

    private void OnHostSizeChanged(object sender, SizeChangedEventArgs e)
    {
        this.FitSurface(e.NewSize);
    }

    private void OnRectCanvasSizeChanged(object sender, SizeChangedEventArgs e)
    {
        this.UpdateRect();
    }

    /// <summary>
    /// Picks the largest content width that fits both dimensions at the aspect ratio. For example,
    /// 800×400 with no border at 16:9 gives min(800, 400 × 16/9 ≈ 711.1) ≈ 711.1 wide and 400 high.
    /// A non-positive size is still stored but sizes nothing.
    /// </summary>
    private void FitSurface(Size available)
    {
        this._availableSize = available;
        if (available.Width <= 0 || available.Height <= 0)
        {
            return;
        }

        var aspect = this.AspectRatio > 0 ? this.AspectRatio : _fallbackAspectRatio;
        var horizontalBorder = this.Surface.BorderThickness.Left + this.Surface.BorderThickness.Right;
        var verticalBorder = this.Surface.BorderThickness.Top + this.Surface.BorderThickness.Bottom;
        var contentWidth = Math.Min(
            Math.Max(available.Width - horizontalBorder, 0),
            Math.Max(available.Height - verticalBorder, 0) * aspect);

        this.Surface.Width = contentWidth + horizontalBorder;
        this.Surface.Height = contentWidth / aspect + verticalBorder;
        this.UpdateRect();
    }

    private FrameRect CurrentRect()
    {
        return FrameGeometry.ToRect(new FramePtz(this.ZoomValue, this.PanPercent, this.TiltPercent), this.ZoomMinimum, this.PanExtent, this.TiltExtent);
    }

    /// <summary>
    /// Skipped during a drag so that property updates made in response to FrameChangeRequested do
    /// not overwrite the rectangle the drag has drawn.
    /// </summary>
    private void UpdateRect()
    {
        if (this._isDragging)
        {
            return;
        }

        this.DrawRect(this.CurrentRect());
    }

    /// <summary>
    /// The rectangle is in fractions of the canvas, and Size scales both axes. For example, Left
    /// 0.25, Top 0.25 and Size 0.5 on a 640×360 canvas gives left 160, top 90, width 320 and height
    /// 180.
    /// </summary>
    private void DrawRect(FrameRect rect)
    {
        var width = this.RectCanvas.ActualWidth;
        var height = this.RectCanvas.ActualHeight;
        if (double.IsNaN(width) || double.IsNaN(height) || width <= 0 || height <= 0)
        {
            return;
        }

        var left = rect.Left * width;
        var top = rect.Top * height;
        var rectWidth = rect.Size * width;
        var rectHeight = rect.Size * height;

        Canvas.SetLeft(this.FrameRectBorder, left);
        Canvas.SetTop(this.FrameRectBorder, top);
        this.FrameRectBorder.Width = rectWidth;
        this.FrameRectBorder.Height = rectHeight;

        PositionHandle(this.HandleTopLeft, left, top);
        PositionHandle(this.HandleTopRight, left + rectWidth, top);
        PositionHandle(this.HandleBottomLeft, left, top + rectHeight);
        PositionHandle(this.HandleBottomRight, left + rectWidth, top + rectHeight);
    }

    /// <summary>
    /// Centres the handle on the given corner point, using the handle's set Width and Height.
    /// </summary>
    private static void PositionHandle(Border handle, double centerX, double centerY)
    {
        Canvas.SetLeft(handle, centerX - handle.Width / 2);
        Canvas.SetTop(handle, centerY - handle.Height / 2);
    }

    private FrameGrip HitTest(Point p)
    {
        var width = this.RectCanvas.ActualWidth;
        var height = this.RectCanvas.ActualHeight;
        // Before layout the canvas has no usable size, so nothing can be hit.
        if (double.IsNaN(width) || double.IsNaN(height) || width <= 0 || height <= 0)
        {
            return FrameGrip.None;
        }

        return FrameRegionPadGeometry.HitTest(p, width, height, this.CurrentRect(), _hitTestTolerancePx);
    }

    private void OnSurfacePointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // Only one pointer is tracked at a time, so a second press during an interaction is
        // ignored.
        if (this._isPointerPressed)
        {
            return;
        }

        var pointer = e.GetCurrentPoint(this.RectCanvas);
        if (!pointer.Properties.IsLeftButtonPressed)
        {
            return;
        }

        var grip = this.HitTest(pointer.Position);
        // Rejected presses are left unhandled so they continue to route normally.
        if (grip == FrameGrip.None || (grip == FrameGrip.Interior && !this.IsPanTiltEnabled))
        {
            return;
        }

        this._isPointerPressed = true;
        this._pointerId = pointer.PointerId;
        this._pressPoint = pointer.Position;
        this._pressGrip = grip;
        this._originRect = this.CurrentRect();
        e.Handled = true;
    }

    private void OnSurfacePointerMoved(object sender, PointerRoutedEventArgs e)
    {
        var pointer = e.GetCurrentPoint(this.RectCanvas);
        // Without a press, moving only updates the hover cursor.
        if (!this._isPointerPressed)
        {
            this.UpdateCursor(this.HitTest(pointer.Position));
            return;
        }

        if (pointer.PointerId != this._pointerId)
        {
            return;
        }

        if (!this._isDragging)
        {
            var deltaX = pointer.Position.X - this._pressPoint.X;
            var deltaY = pointer.Position.Y - this._pressPoint.Y;
            if (Math.Abs(deltaX) < _dragThresholdPx && Math.Abs(deltaY) < _dragThresholdPx)
            {
                return;
            }

            // If capture fails, the press stays pending and the next move tries again.
            if (!this.Surface.CapturePointer(e.Pointer))
            {
                return;
            }

            this._isDragging = true;
            this.IsInteracting = true;
        }

        // After the drag starts, every move from the tracked pointer goes to ApplyDrag, including
        // the one that crossed the threshold.
        this.ApplyDrag(pointer.Position);
        e.Handled = true;
    }

    private void OnSurfacePointerReleased(object sender, PointerRoutedEventArgs e)
    {
        this.FinishInteraction(e);
    }

    private void OnSurfacePointerCanceled(object sender, PointerRoutedEventArgs e)
    {
        this.FinishInteraction(e);
    }

    private void OnSurfacePointerCaptureLost(object sender, PointerRoutedEventArgs e)
    {
        this.FinishInteraction(e);
    }

    /// <summary>
    /// Shared by release, cancel and capture loss, and ignores pointers other than the tracked one.
    /// A PointerCaptureLost that follows ReleasePointerCaptures finds the press flag already
    /// cleared and does nothing.
    /// </summary>
    private void FinishInteraction(PointerRoutedEventArgs e)
    {
        if (!this._isPointerPressed)
        {
            return;
        }

        if (e.GetCurrentPoint(this.RectCanvas).PointerId != this._pointerId)
        {
            return;
        }

        this.ResetInteractionState();
        // Redraws from the bound properties now that _isDragging is false.
        this.UpdateRect();
        e.Handled = true;
    }

    private void ResetInteractionState()
    {
        // Capture is taken only when a drag begins, so it is released only in that case.
        var wasDragging = this._isDragging;
        this._isPointerPressed = false;
        this._isDragging = false;
        this.IsInteracting = false;
        if (wasDragging)
        {
            this.Surface.ReleasePointerCaptures();
        }
    }

    private void ApplyDrag(Point position)
    {
        var width = this.RectCanvas.ActualWidth;
        var height = this.RectCanvas.ActualHeight;
        if (double.IsNaN(width) || double.IsNaN(height) || width <= 0 || height <= 0)
        {
            return;
        }

        // Passes the original press point and rectangle together with the current position, so the
        // result depends only on the total offset since the press.
        var (rect, ptz) = FrameRegionPadGeometry.ComputeDrag(
            this._pressGrip,
            this._originRect,
            this._pressPoint,
            position,
            width,
            height,
            this.ZoomMinimum,
            this.ZoomMaximum,
            this.PanExtent,
            this.TiltExtent);

        this.DrawRect(rect);
        this.FrameChangeRequested?.Invoke(this, ptz);
    }

    private void UpdateCursor(FrameGrip grip)
    {
        // Remembered so that OnPanTiltEnabledChanged can reapply the cursor for the current hover
        // grip. The interior grip falls to the arrow when pan and tilt are disabled.
        this._hoverGrip = grip;
        var cursor = grip switch
        {
            FrameGrip.TopLeft or FrameGrip.BottomRight => _sizeNorthwestSoutheastCursor,
            FrameGrip.TopRight or FrameGrip.BottomLeft => _sizeNortheastSouthwestCursor,
            FrameGrip.Left or FrameGrip.Right => _sizeWestEastCursor,
            FrameGrip.Top or FrameGrip.Bottom => _sizeNorthSouthCursor,
            FrameGrip.Interior when this.IsPanTiltEnabled => _sizeAllCursor,
            _ => _arrowCursor,
        };
        this.ProtectedCursor = cursor;
    }
}
