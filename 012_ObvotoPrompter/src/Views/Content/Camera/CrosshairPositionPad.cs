/*
 * Draws a dark canvas, sized by PadSize to the largest monitor-shaped rectangle inside the
 * control, with a round marker on it, and keeps both in step with five dependency properties. The
 * constructor, each resize and each property change run the same Update, which rebuilds the whole
 * drawing from the current values. Pointer input goes the other way: MoveTo turns the pointer
 * position into percentages and writes them to PanPercent and TiltPercent. Their change callback
 * then redraws the marker, so the pointer handlers never redraw it themselves.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.UI;
using static Obvoto.Prompter.Configuration.GlobalDefinitions;

namespace Obvoto.Prompter.Views.Content.Camera;

/// <summary>
/// A small picture of the monitor (drawn at its aspect ratio) on which the crosshair marker is
/// placed by pan and tilt, both in percent of the width and height. Pressing or dragging on the
/// pad moves the marker there and writes the new percentages back.
/// </summary>
public sealed partial class CrosshairPositionPad : UserControl
{
    /// <summary>
    /// All five properties share OnChanged, so changing any one of them recomputes canvas size,
    /// marker size, colour and position together.
    /// </summary>
    public static readonly DependencyProperty AspectRatioProperty = DependencyProperty.Register(nameof(AspectRatio), typeof(double), typeof(CrosshairPositionPad), new PropertyMetadata(16.0 / 9.0, OnChanged));
    public static readonly DependencyProperty PanPercentProperty = DependencyProperty.Register(nameof(PanPercent), typeof(int), typeof(CrosshairPositionPad), new PropertyMetadata(CameraCrosshairDefinitions.CenterPositionPercent, OnChanged));
    public static readonly DependencyProperty TiltPercentProperty = DependencyProperty.Register(nameof(TiltPercent), typeof(int), typeof(CrosshairPositionPad), new PropertyMetadata(CameraCrosshairDefinitions.CenterPositionPercent, OnChanged));
    public static readonly DependencyProperty MarkerScalePercentProperty = DependencyProperty.Register(nameof(MarkerScalePercent), typeof(int), typeof(CrosshairPositionPad), new PropertyMetadata(CameraCrosshairDefinitions.DefaultScalePercent, OnChanged));
    public static readonly DependencyProperty MarkerColorProperty = DependencyProperty.Register(nameof(MarkerColor), typeof(Color), typeof(CrosshairPositionPad), new PropertyMetadata(CameraCrosshairDefinitions.DefaultColor, OnChanged));

    /// <summary>The marker's size at 100 percent, in DIPs of the pad.</summary>
    private const double MarkerSize = 16;

    private readonly Canvas _canvas = new() { Background = new SolidColorBrush(Color.FromArgb(255, 32, 32, 32)) };
    private readonly Ellipse _marker = new() { StrokeThickness = 2 };

    public CrosshairPositionPad()
    {
        _canvas.Children.Add(_marker);
        Content = _canvas;
        // The pad's size comes from the control's actual size, so the canvas and marker are laid
        // out again on every resize.
        SizeChanged += (_, _) => Update();
        _canvas.PointerPressed += OnPointerPressed;
        _canvas.PointerMoved += OnPointerMoved;
        _canvas.PointerReleased += (_, e) => _canvas.ReleasePointerCapture(e.Pointer);
        Update();
    }

    public double AspectRatio { get => (double)GetValue(AspectRatioProperty); set => SetValue(AspectRatioProperty, value); }
    public int PanPercent { get => (int)GetValue(PanPercentProperty); set => SetValue(PanPercentProperty, value); }
    public int TiltPercent { get => (int)GetValue(TiltPercentProperty); set => SetValue(TiltPercentProperty, value); }
    public int MarkerScalePercent { get => (int)GetValue(MarkerScalePercentProperty); set => SetValue(MarkerScalePercentProperty, value); }
    public Color MarkerColor { get => (Color)GetValue(MarkerColorProperty); set => SetValue(MarkerColorProperty, value); }

    private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((CrosshairPositionPad)d).Update();

    private void OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // Capturing on press keeps move events coming while a drag leaves the canvas. Those
        // positions fall outside 0..1 and are clamped by ToPercent.
        _canvas.CapturePointer(e.Pointer);
        MoveTo(e);
    }

    private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        // Only moves with the pointer in contact (a held mouse button, or touch or pen down) drag
        // the marker; plain hovering does nothing.
        if (e.Pointer.IsInContact)
        {
            MoveTo(e);
        }
    }

    private void MoveTo(PointerRoutedEventArgs e)
    {
        var (width, height) = PadSize();
        // Before the first layout the size is zero and would give no usable fraction, so the press
        // is ignored.
        if (width <= 0 || height <= 0)
        {
            return;
        }
        var position = e.GetCurrentPoint(_canvas).Position;
        // Each assignment raises OnChanged, so one move runs Update twice. The position is
        // relative to the canvas, whose size Update sets to PadSize.
        PanPercent = ToPercent(position.X / width);
        TiltPercent = ToPercent(position.Y / height);
    }

    /// <summary>
    /// Example: fraction 0.456 gives 45.6, which rounds to 46 and is then clamped to the defined
    /// range. Math.Round rounds halves to even, so 12.5 becomes 12.
    /// </summary>
    private static int ToPercent(double fraction) =>
        Math.Clamp((int)Math.Round(fraction * 100), CameraCrosshairDefinitions.MinPositionPercent, CameraCrosshairDefinitions.MaxPositionPercent);

    /// <summary>
    /// The largest rectangle of the monitor's aspect ratio that fits the control.
    /// </summary>
    private (double Width, double Height) PadSize()
    {
        double width = ActualWidth, height = ActualHeight;
        // With a zero or negative ratio, or before the control is measured, the actual size is
        // returned unchanged.
        if (AspectRatio > 0 && width > 0 && height > 0)
        {
            // Example: a 400 x 300 control at 16:9 has a ratio of 1.33, below 1.78, so the width
            // stays 400 and the height becomes 400 / 1.78 = 225.
            if (width / height > AspectRatio)
            {
                width = height * AspectRatio;
            }
            else
            {
                height = width / AspectRatio;
            }
        }
        return (width, height);
    }

    private void Update()
    {
        var (width, height) = PadSize();
        _canvas.Width = width;
        _canvas.Height = height;
        // Example: a MarkerScalePercent of 150 gives a diameter of 16 * 1.5 = 24 DIPs.
        double size = MarkerSize * MarkerScalePercent / 100.0;
        _marker.Width = size;
        _marker.Height = size;
        _marker.Stroke = new SolidColorBrush(MarkerColor);
        // Subtracting half the size centres the marker on the point: width 400, pan 50 and size 24
        // give a left edge of 200 - 12 = 188.
        Canvas.SetLeft(_marker, width * PanPercent / 100.0 - size / 2);
        Canvas.SetTop(_marker, height * TiltPercent / 100.0 - size / 2);
    }
}
