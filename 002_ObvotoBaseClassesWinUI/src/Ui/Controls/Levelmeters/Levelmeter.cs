/*
 * Draws one level bar from three rectangles in a grid: the coloured bar, the attenuation band and
 * the peak line. Every property change, size change and timer tick calls Render. Render moves the
 * shown level toward Value, updates the held peak, starts or stops the timer, and then recomputes
 * fills, clips, sizes and margins from the current size. _shownLevel, _peakLevel and _peakTime
 * carry state between renders. That state lets a falling animated bar drop by a fixed step per
 * render until it reaches the target. The timer runs only while something is still settling, and
 * it stops on Unloaded.
 */
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.UI;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters;

/// <summary>
/// One audio level bar: <see cref="Value"/> (0 to 1) lights the bar green, then orange from
/// <see cref="OrangeStartPosition"/> and red from <see cref="RedStartPosition"/>, with the peak shown as a line
/// and <see cref="AttenuationValue"/> as a band from the top. The bar runs along the control's longer side.
/// Animated, the bar falls back over <see cref="AnimationDurationMilliSeconds"/> instead of at once.
/// </summary>
public sealed partial class Levelmeter : UserControl
{
    /// <summary>
    /// Each property is registered through the local Register, so a change to any of them redraws
    /// at once.
    /// </summary>
    public static readonly DependencyProperty ValueProperty = Register(nameof(Value), typeof(double), 0d);
    public static readonly DependencyProperty AttenuationValueProperty = Register(nameof(AttenuationValue), typeof(float), 0f);
    public static readonly DependencyProperty IsAnimatedProperty = Register(nameof(IsAnimated), typeof(bool), false);
    public static readonly DependencyProperty AnimationDurationMilliSecondsProperty = Register(nameof(AnimationDurationMilliSeconds), typeof(double), 300d);
    public static readonly DependencyProperty IsPeakVisibleProperty = Register(nameof(IsPeakVisible), typeof(bool), true);
    public static readonly DependencyProperty PeakThicknessProperty = Register(nameof(PeakThickness), typeof(double), 2d);
    public static readonly DependencyProperty GreenColorProperty = Register(nameof(GreenColor), typeof(Color), Color.FromArgb(0xFF, 0x3C, 0xD0, 0x6E));
    public static readonly DependencyProperty OrangeColorProperty = Register(nameof(OrangeColor), typeof(Color), Color.FromArgb(0xFF, 0xFB, 0x9B, 0x00));
    public static readonly DependencyProperty RedColorProperty = Register(nameof(RedColor), typeof(Color), Color.FromArgb(0xFF, 0xFF, 0x3C, 0x4E));
    public static readonly DependencyProperty NeutralPeakColorProperty = Register(nameof(NeutralPeakColor), typeof(Color), Colors.White);
    public static readonly DependencyProperty AttenuationColorProperty = Register(nameof(AttenuationColor), typeof(Color), Color.FromArgb(0x99, 0x34, 0xBE, 0xFE));
    public static readonly DependencyProperty OrangeStartPositionProperty = Register(nameof(OrangeStartPosition), typeof(double), 0.7);
    public static readonly DependencyProperty RedStartPositionProperty = Register(nameof(RedStartPosition), typeof(double), 0.9);

    /// <summary>How long the peak line holds before it falls back to the level.</summary>
    private static readonly TimeSpan PeakHoldTime = TimeSpan.FromSeconds(1.5);

    /// <summary>
    /// Carries the full three-colour gradient and is clipped to the lit length.
    /// </summary>
    private readonly Rectangle _bar = new();
    private readonly Rectangle _peak = new();
    private readonly Rectangle _attenuation = new();
    private readonly DispatcherQueueTimer _timer;
    /// <summary>
    /// The level currently drawn; while animated, it lags behind Value when Value falls.
    /// </summary>
    private double _shownLevel;
    /// <summary>
    /// The highest recent shown level, kept until a higher level arrives or PeakHoldTime passes.
    /// </summary>
    private double _peakLevel;
    /// <summary>
    /// When _peakLevel was last set; compared against PeakHoldTime.
    /// </summary>
    private DateTimeOffset _peakTime;

    public Levelmeter()
    {
        // Child order sets stacking: the peak line over the attenuation band over the bar.
        Content = new Grid { Children = { _bar, _attenuation, _peak } };
        // The peak and the band are placed by margins from the top-left corner, so they are pinned
        // there instead of stretching.
        _peak.HorizontalAlignment = _attenuation.HorizontalAlignment = HorizontalAlignment.Left;
        _peak.VerticalAlignment = _attenuation.VerticalAlignment = VerticalAlignment.Top;
        // The timer comes from the control's dispatcher queue, so its ticks run on the UI thread.
        _timer = DispatcherQueue.CreateTimer();
        _timer.Interval = UpdateInterval;
        // Each tick passes the current time, so an expired peak hold is noticed.
        _timer.Tick += (_, _) => Render(DateTimeOffset.Now);
        SizeChanged += (_, _) => Render(DateTimeOffset.Now);
        // Stops ticking when the control leaves the tree. A later property change can start the
        // timer again.
        Unloaded += (_, _) => _timer.Stop();
    }

    public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }

    public float AttenuationValue { get => (float)GetValue(AttenuationValueProperty); set => SetValue(AttenuationValueProperty, value); }

    public bool IsAnimated { get => (bool)GetValue(IsAnimatedProperty); set => SetValue(IsAnimatedProperty, value); }

    public double AnimationDurationMilliSeconds { get => (double)GetValue(AnimationDurationMilliSecondsProperty); set => SetValue(AnimationDurationMilliSecondsProperty, value); }

    public bool IsPeakVisible { get => (bool)GetValue(IsPeakVisibleProperty); set => SetValue(IsPeakVisibleProperty, value); }

    public double PeakThickness { get => (double)GetValue(PeakThicknessProperty); set => SetValue(PeakThicknessProperty, value); }

    public Color GreenColor { get => (Color)GetValue(GreenColorProperty); set => SetValue(GreenColorProperty, value); }

    public Color OrangeColor { get => (Color)GetValue(OrangeColorProperty); set => SetValue(OrangeColorProperty, value); }

    public Color RedColor { get => (Color)GetValue(RedColorProperty); set => SetValue(RedColorProperty, value); }

    public Color NeutralPeakColor { get => (Color)GetValue(NeutralPeakColorProperty); set => SetValue(NeutralPeakColorProperty, value); }

    public Color AttenuationColor { get => (Color)GetValue(AttenuationColorProperty); set => SetValue(AttenuationColorProperty, value); }

    /// <summary>Where the bar turns orange, from 0 (empty) to 1 (full).</summary>
    public double OrangeStartPosition { get => (double)GetValue(OrangeStartPositionProperty); set => SetValue(OrangeStartPositionProperty, value); }

    /// <summary>Where the bar turns red, from 0 (empty) to 1 (full).</summary>
    public double RedStartPosition { get => (double)GetValue(RedStartPositionProperty); set => SetValue(RedStartPositionProperty, value); }

    /// <summary>How often an animated bar is redrawn.</summary>
    public TimeSpan UpdateInterval
    {
        get => _timer?.Interval ?? TimeSpan.FromMilliseconds(33);
        set => _timer.Interval = value;
    }

    /// <summary>A level between 0 and 1; anything else, NaN included, is brought into that range.</summary>
    public static double CoerceLevel(double level) => double.IsNaN(level) ? 0 : Math.Clamp(level, 0, 1);

    /// <summary>
    /// Every property shares OnPropertyChanged, which renders with the current time.
    /// </summary>
    private static DependencyProperty Register(string name, Type type, object defaultValue) =>
        DependencyProperty.Register(name, type, typeof(Levelmeter), new PropertyMetadata(defaultValue, OnPropertyChanged));

    private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
        ((Levelmeter)d).Render(DateTimeOffset.Now);

    private void Render(DateTimeOffset now)
    {
        // Value is clamped first, so 1.4 becomes 1 and NaN becomes 0.
        var target = CoerceLevel(Value);
        // Only falls are smoothed: a rise, or any change when not animated, jumps straight to the
        // target.
        if (IsAnimated && target < _shownLevel && AnimationDurationMilliSeconds > 0)
        {
            // The step per render is a fraction of full scale. With a 33 ms interval and 300 ms
            // duration it is 0.11, so a fall from 1 to 0 takes ten renders.
            var fall = UpdateInterval.TotalMilliseconds / AnimationDurationMilliSeconds;
            // Max keeps the last step from going past the target.
            _shownLevel = Math.Max(target, _shownLevel - fall);
        }
        else
        {
            _shownLevel = target;
        }
        // A new high replaces the peak at once. A lower peak stays until it is older than
        // PeakHoldTime, then drops to the shown level.
        if (_shownLevel >= _peakLevel || now - _peakTime > PeakHoldTime)
        {
            _peakLevel = _shownLevel;
            _peakTime = now;
        }
        // Ticks continue only while later renders would still change something: the bar is above
        // its target, or the peak is above the bar.
        if (IsAnimated && (_shownLevel > target || _peakLevel > _shownLevel))
        {
            _timer.Start();
        }
        else
        {
            _timer.Stop();
        }

        var width = ActualWidth;
        var height = ActualHeight;
        // Orientation follows the longer side, and a square control is treated as horizontal.
        var vertical = height > width;
        var length = vertical ? height : width;
        // The thresholds are clamped to 0..1 for use as gradient offsets. With the defaults 0.7
        // and 0.9, the bar is green up to 70%, orange up to 90% and red above.
        var orange = CoerceLevel(OrangeStartPosition);
        var red = CoerceLevel(RedStartPosition);
        // The brush spans the whole length, and pairs of stops at equal offsets give hard colour
        // edges. A vertical bar runs from the bottom (0) to the top (1).
        _bar.Fill = new LinearGradientBrush
        {
            StartPoint = vertical ? new Point(0, 1) : new Point(0, 0),
            EndPoint = vertical ? new Point(0, 0) : new Point(1, 0),
            GradientStops =
            {
                new GradientStop { Color = GreenColor, Offset = 0 },
                new GradientStop { Color = GreenColor, Offset = orange },
                new GradientStop { Color = OrangeColor, Offset = orange },
                new GradientStop { Color = OrangeColor, Offset = red },
                new GradientStop { Color = RedColor, Offset = red },
                new GradientStop { Color = RedColor, Offset = 1 },
            },
        };
        // The lit length is in pixels. For example, level 0.5 on a 200 px tall bar gives 100 px.
        var lit = _shownLevel * length;
        // The clip reveals only the lit part, so each colour stays tied to its position rather
        // than to the level. A vertical clip grows up from the bottom.
        _bar.Clip = new RectangleGeometry
        {
            Rect = vertical ? new Rect(0, height - lit, width, lit) : new Rect(0, 0, lit, height),
        };

        // The peak line's thickness is capped at the bar length so the line always fits.
        var peakThickness = Math.Min(PeakThickness, length);
        // The line ends at the peak position and is floored at 0. For example, peak 0.5 on 200 px
        // with thickness 2 gives 98.
        var peakAt = Math.Max(0, _peakLevel * length - peakThickness);
        // A peak of zero hides the line.
        _peak.Visibility = IsPeakVisible && _peakLevel > 0 ? Visibility.Visible : Visibility.Collapsed;
        _peak.Fill = new SolidColorBrush(NeutralPeakColor);
        _peak.Width = vertical ? width : peakThickness;
        _peak.Height = vertical ? peakThickness : height;
        _peak.Margin = vertical ? new Thickness(0, height - peakAt - peakThickness, 0, 0) : new Thickness(peakAt, 0, 0, 0);

        // The float attenuation is clamped like the level, then scaled to pixels.
        var attenuation = CoerceLevel(AttenuationValue) * length;
        _attenuation.Visibility = attenuation > 0 ? Visibility.Visible : Visibility.Collapsed;
        _attenuation.Fill = new SolidColorBrush(AttenuationColor);
        _attenuation.Width = vertical ? width : attenuation;
        _attenuation.Height = vertical ? attenuation : height;
        // A vertical band hangs from the top edge. A horizontal band is pushed to the right end by
        // a left margin of the width minus the band.
        _attenuation.Margin = vertical ? new Thickness(0) : new Thickness(width - attenuation, 0, 0, 0);
    }
}
