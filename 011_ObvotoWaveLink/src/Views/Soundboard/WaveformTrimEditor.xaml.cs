/*
 * Draws an audio waveform as a fixed row of bars and overlays the trim region on it: dark scrims
 * over the discarded ends, fade wedges, two handles and a playhead. Each of these is placed by
 * mapping values from 0 to 1 onto the pixel width of Surface. A change to a dependency property
 * sends it down one of four paths: RebuildBars for new buckets, Redraw for trim or fade values,
 * RedrawPlayhead for playback, and UpdateLabels for the duration. Pointer presses and drags, and
 * the Left/Right arrow keys, write TrimStart and TrimEnd back while keeping a minimum gap between
 * them. Each change raises TrimChanged, and a drag raises it once more on release. The two
 * dragging flags and the _bars list are the only state shared across the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Core;

namespace Obvoto.WaveLink.Views.Soundboard;

/// <summary>
/// The Sound Pad trim editor: a draggable waveform with the kept region lit,
/// handles at both ends and a playhead. All positions are fractions of the file's length,
/// which keeps the drawing resolution- and duration-independent.
/// </summary>
public sealed partial class WaveformTrimEditor : UserControl
{
    /// <summary>
    /// The bar count is fixed however wide the control is, so each bar's pitch is simply the width
    /// divided by 160.
    /// </summary>
    private const int WAVEFORM_BAR_COUNT = 160;
    private const double BAR_GAP = 1.0;
    private const double MINIMUM_BAR_HEIGHT = 2.0;
    /// <summary>
    /// In pixels, and used only to pick the hover cursor; a press grabs the nearer handle no matter
    /// how far away it is.
    /// </summary>
    private const double GRAB_RADIUS = 14.0;
    /// <summary>
    /// Holding Shift multiplies the arrow-key step by this factor.
    /// </summary>
    private const int LARGE_NUDGE_STEPS = 10;
    private const double HANDLE_OPACITY = 0.65;
    /// <summary>
    /// While it is being dragged, a handle drops to this opacity and the other one stays at
    /// HANDLE_OPACITY.
    /// </summary>
    private const double DRAGGED_HANDLE_OPACITY = 0.2;

    /// <summary>
    /// New buckets recreate every bar rectangle, whereas trim and fade changes below only
    /// reposition the existing shapes.
    /// </summary>
    public static readonly DependencyProperty BucketsProperty = DependencyProperty.Register(
        nameof(Buckets), typeof(IReadOnlyList<float>), typeof(WaveformTrimEditor), new PropertyMetadata(null, (d, _) => ((WaveformTrimEditor)d).RebuildBars()));

    public static readonly DependencyProperty TrimStartProperty = DependencyProperty.Register(
        nameof(TrimStart), typeof(double), typeof(WaveformTrimEditor), new PropertyMetadata(0.0, (d, _) => ((WaveformTrimEditor)d).Redraw()));

    public static readonly DependencyProperty TrimEndProperty = DependencyProperty.Register(
        nameof(TrimEnd), typeof(double), typeof(WaveformTrimEditor), new PropertyMetadata(1.0, (d, _) => ((WaveformTrimEditor)d).Redraw()));

    public static readonly DependencyProperty FadeInProperty = DependencyProperty.Register(
        nameof(FadeIn), typeof(double), typeof(WaveformTrimEditor), new PropertyMetadata(0.0, (d, _) => ((WaveformTrimEditor)d).Redraw()));

    public static readonly DependencyProperty FadeOutProperty = DependencyProperty.Register(
        nameof(FadeOut), typeof(double), typeof(WaveformTrimEditor), new PropertyMetadata(0.0, (d, _) => ((WaveformTrimEditor)d).Redraw()));

    /// <summary>
    /// Progress and play state move only the playhead; the rest of the drawing is left alone.
    /// </summary>
    public static readonly DependencyProperty PlaybackProgressProperty = DependencyProperty.Register(
        nameof(PlaybackProgress), typeof(double), typeof(WaveformTrimEditor), new PropertyMetadata(0.0, (d, _) => ((WaveformTrimEditor)d).RedrawPlayhead()));

    public static readonly DependencyProperty IsPlayingProperty = DependencyProperty.Register(
        nameof(IsPlaying), typeof(bool), typeof(WaveformTrimEditor), new PropertyMetadata(false, (d, _) => ((WaveformTrimEditor)d).RedrawPlayhead()));

    /// <summary>
    /// Duration drives the labels and also MinimumLength, so a change here affects how tightly the
    /// next drag or nudge is clamped.
    /// </summary>
    public static readonly DependencyProperty DurationSecondsProperty = DependencyProperty.Register(
        nameof(DurationSeconds), typeof(double), typeof(WaveformTrimEditor), new PropertyMetadata(0.0, (d, _) => ((WaveformTrimEditor)d).UpdateLabels()));

    public WaveformTrimEditor()
    {
        this.InitializeComponent();
        // Both dragging flags start false, so both handles begin at HANDLE_OPACITY.
        UpdateHandleOpacity();

        this.PointerPressed += OnPointerPressed;
        this.PointerMoved += OnPointerMoved;
        this.PointerReleased += OnPointerReleased;
        // A lost capture goes through the release handler, so an interrupted drag still clears its
        // flags and raises a final TrimChanged.
        this.PointerCaptureLost += OnPointerReleased;
        this.KeyDown += OnKeyDown;
    }

    public IReadOnlyList<float> Buckets { get => (IReadOnlyList<float>)GetValue(BucketsProperty); set => SetValue(BucketsProperty, value); }
    public double TrimStart { get => (double)GetValue(TrimStartProperty); set => SetValue(TrimStartProperty, value); }
    public double TrimEnd { get => (double)GetValue(TrimEndProperty); set => SetValue(TrimEndProperty, value); }
    public double FadeIn { get => (double)GetValue(FadeInProperty); set => SetValue(FadeInProperty, value); }
    public double FadeOut { get => (double)GetValue(FadeOutProperty); set => SetValue(FadeOutProperty, value); }
    public double PlaybackProgress { get => (double)GetValue(PlaybackProgressProperty); set => SetValue(PlaybackProgressProperty, value); }
    public bool IsPlaying { get => (bool)GetValue(IsPlayingProperty); set => SetValue(IsPlayingProperty, value); }
    public double DurationSeconds { get => (double)GetValue(DurationSecondsProperty); set => SetValue(DurationSecondsProperty, value); }

    /// <summary>Raised whenever the two handles move, live while dragging.</summary>
    public event EventHandler<WaveformTrimChangedEventArgs>? TrimChanged;

    /// <summary>
    /// ActualWidth and ActualHeight are 0 before layout, and the drawing methods return early
    /// whenever these values are 0.
    /// </summary>
    private double SurfaceWidth => Math.Max(0, Surface.ActualWidth);
    private double SurfaceHeight => Math.Max(0, Surface.ActualHeight);

    /// <summary>
    /// Bar sizes and overlay positions are both in pixels, so both must be recomputed whenever the
    /// size changes.
    /// </summary>
    private void OnBoxSizeChanged(object sender, SizeChangedEventArgs e)
    {
        LayoutBars();
        Redraw();
    }

    // ---- Drawing ----------------------------------------------------------------------

    private readonly List<Rectangle> _bars = new List<Rectangle>();

    /// <summary>
    /// Each bar's level is stored in its Tag, and LayoutBars reads it back from there, so sizing
    /// needs no second look at the buckets.
    /// </summary>
    private void RebuildBars()
    {
        BarsLayer.Children.Clear();
        _bars.Clear();

        IReadOnlyList<float>? buckets = this.Buckets;
        if (buckets is null || buckets.Count == 0)
        {
            // With no data the bars stay empty, but the overlays are still redrawn so the handles
            // remain visible.
            Redraw();
            return;
        }

        for (int bar = 0; bar < WAVEFORM_BAR_COUNT; bar++)
        {
            Rectangle rect = new Rectangle
            {
                Style = (Style)this.Resources["WaveformBarStyle"],
                Tag = SampleBucket(buckets, bar),
            };
            _bars.Add(rect);
            BarsLayer.Children.Add(rect);
        }

        LayoutBars();
        Redraw();
    }

    /// <summary>
    /// Down-samples the file's buckets to a bar. A narrow slice of a real recording is
    /// almost all silence, so taking the single bucket at the bar's position draws an empty
    /// editor around every kept region — the peak over each bar's slice cannot miss the content.
    /// </summary>
    private static double SampleBucket(IReadOnlyList<float> buckets, int bar)
    {
        // With 400 buckets, bar 0 spans 0 to 2.5 and reads buckets 0 to 2, and bar 1 spans 2.5 to
        // 5 and reads buckets 2 to 4, so neighbouring slices share their boundary bucket.
        double from = (double)bar / WAVEFORM_BAR_COUNT * buckets.Count;
        double to = (double)(bar + 1) / WAVEFORM_BAR_COUNT * buckets.Count;
        int first = (int)Math.Floor(from);
        // Every bar reads at least one bucket. With 80 buckets, bars 0 and 1 both resolve to
        // bucket 0, so sparse data repeats instead of leaving gaps.
        int last = Math.Max(first + 1, (int)Math.Ceiling(to));

        double peak = 0;
        for (int i = first; i < last && i < buckets.Count; i++) peak = Math.Max(peak, buckets[i]);
        // The level is clamped because LayoutBars multiplies it directly by the drawable height.
        return Math.Clamp(peak, 0.0, 1.0);
    }

    private void LayoutBars()
    {
        double width = SurfaceWidth;
        double height = SurfaceHeight;
        if (_bars.Count == 0 || width <= 0 || height <= 0) return;

        // With a width of 480, the pitch is 3 and each bar is 2 wide, leaving a 1-pixel gap; a
        // very narrow width still keeps bars 1 pixel wide.
        double pitch = width / WAVEFORM_BAR_COUNT;
        double barWidth = Math.Max(1.0, pitch - BAR_GAP);

        for (int i = 0; i < _bars.Count; i++)
        {
            Rectangle rect = _bars[i];
            double level = rect.Tag is double value ? value : 0.0;
            // Eight pixels of the height are held back and the bar is centred vertically, so a
            // full-level bar leaves 4 pixels above and below. Silent bars still show a 2-pixel
            // line.
            double barHeight = Math.Max(MINIMUM_BAR_HEIGHT, level * (height - 8.0));

            rect.Width = barWidth;
            rect.Height = barHeight;
            Canvas.SetLeft(rect, i * pitch);
            Canvas.SetTop(rect, (height - barHeight) / 2.0);
        }
    }

    private void Redraw()
    {
        double width = SurfaceWidth;
        double height = SurfaceHeight;
        if (width <= 0 || height <= 0) return;

        // The drawing clamps the trim values to 0–1, but UpdateLabels uses the raw values.
        double start = Math.Clamp(this.TrimStart, 0.0, 1.0);
        double end = Math.Clamp(this.TrimEnd, 0.0, 1.0);
        double startX = start * width;
        double endX = end * width;

        /* Scrims: darken the discarded ends of the file. */
        LeftScrim.Width = Math.Max(0, startX);
        LeftScrim.Height = height;
        Canvas.SetLeft(LeftScrim, 0);

        RightScrim.Width = Math.Max(0, width - endX);
        RightScrim.Height = height;
        Canvas.SetLeft(RightScrim, endX);

        /* Fade wedges: where each fade falls off inside the kept region. */
        double keptWidth = Math.Max(0, endX - startX);
        // Fades are fractions of the kept width, not of the whole file. With start 0.2, end 0.6
        // and width 500, the kept region runs from 100 to 300, and a FadeIn of 0.25 puts fadeInX
        // at 150.
        double fadeInX = startX + keptWidth * Math.Clamp(this.FadeIn, 0.0, 1.0);
        double fadeOutX = endX - keptWidth * Math.Clamp(this.FadeOut, 0.0, 1.0);

        // Each wedge is a triangle with its vertical edge on the handle and its apex at the top,
        // at the point where the fade ends. An empty collection hides the wedge when the fade is
        // zero.
        FadeInWash.Points = this.FadeIn > 0
            ? new PointCollection { new(startX, 0), new(startX, height), new(fadeInX, 0) }
            : new PointCollection();
        FadeOutWash.Points = this.FadeOut > 0
            ? new PointCollection { new(endX, 0), new(endX, height), new(fadeOutX, 0) }
            : new PointCollection();

        /* Handles. */
        PlaceHandle(StartLine, StartGrip, startX, height);
        PlaceHandle(EndLine, EndGrip, endX, height);

        // The playhead and the labels depend on the trim bounds, so every redraw refreshes them
        // too.
        RedrawPlayhead();
        UpdateLabels();
    }

    /// <summary>
    /// The line and the grip are centred on x using their own widths, and the grip is also centred
    /// vertically.
    /// </summary>
    private static void PlaceHandle(Rectangle line, Border grip, double x, double height)
    {
        line.Height = height;
        Canvas.SetLeft(line, x - (line.Width / 2.0));
        Canvas.SetTop(line, 0);

        Canvas.SetLeft(grip, x - (grip.Width / 2.0));
        Canvas.SetTop(grip, (height - grip.Height) / 2.0);
    }

    private void RedrawPlayhead()
    {
        double width = SurfaceWidth;
        double height = SurfaceHeight;
        // The playhead is hidden while paused or before layout, so its last position is not left
        // on screen.
        if (width <= 0 || !this.IsPlaying)
        {
            Playhead.Visibility = Visibility.Collapsed;
            return;
        }

        /* The playhead tracks the trimmed playback position, which runs across the kept region. */
        double startX = Math.Clamp(this.TrimStart, 0.0, 1.0) * width;
        double endX = Math.Clamp(this.TrimEnd, 0.0, 1.0) * width;
        // Progress is a fraction of the kept region, not of the whole file. With startX 100, endX
        // 300 and progress 0.5, the playhead sits at 200.
        double x = startX + ((endX - startX) * Math.Clamp(this.PlaybackProgress, 0.0, 1.0));

        Playhead.Height = height;
        Canvas.SetLeft(Playhead, x - (Playhead.Width / 2.0));
        Canvas.SetTop(Playhead, 0);
        Playhead.Visibility = Visibility.Visible;
    }

    private void UpdateLabels()
    {
        // Without a known duration there are no times to show, so the labels and the automation
        // help text are cleared.
        if (DurationSeconds <= 0)
        {
            StartLabel.Text = string.Empty;
            LengthLabel.Text = string.Empty;
            EndLabel.Text = string.Empty;
            AutomationProperties.SetHelpText(this, string.Empty);
            return;
        }

        double startSeconds = TrimStart * DurationSeconds;
        double endSeconds = TrimEnd * DurationSeconds;

        StartLabel.Text = LocalizedString.GetFormatted("Soundboard_Trim_StartLabel", SoundboardTimeFormat.Format(startSeconds, precise: true));
        LengthLabel.Text = LocalizedString.GetFormatted("Soundboard_Trim_LengthLabel", SoundboardTimeFormat.Format(endSeconds - startSeconds, precise: true));
        EndLabel.Text = LocalizedString.GetFormatted("Soundboard_Trim_EndLabel", SoundboardTimeFormat.Format(endSeconds, precise: true));
        // Screen readers get the start, length and end as a single help-text string.
        AutomationProperties.SetHelpText(this, $"{StartLabel.Text}, {LengthLabel.Text}, {EndLabel.Text}");
    }

    /// <summary>The smallest kept region the audio engine can produce, as a fraction of the file.</summary>
    private double MinimumLength => SoundPadModel.MinimumTrimFraction(this.DurationSeconds);

    private double PositionToFraction(Point position)
    {
        double width = SurfaceWidth;
        if (width <= 0) return 0;
        // The pointer position is relative to the whole control, so Surface's left margin is
        // subtracted before dividing. With a margin of 10 and a width of 500, X = 260 maps to 0.5.
        return Math.Clamp((position.X - Surface.Margin.Left) / width, 0.0, 1.0);
    }

    // ---- Dragging ---------------------------------------------------------------------

    private bool _draggingStart;
    private bool _draggingEnd;

    private void OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // A press is ignored only when there are neither buckets nor a duration.
        if (this.Buckets is null && DurationSeconds <= 0) return;

        PointerPoint point = e.GetCurrentPoint(this);
        if (!point.Properties.IsLeftButtonPressed) return;

        Focus(FocusState.Pointer);

        double fraction = PositionToFraction(point.Position);

        /* Grab whichever handle is nearer, judged in track space. */
        bool grabStart = Math.Abs(fraction - this.TrimStart) <= Math.Abs(fraction - this.TrimEnd);
        _draggingStart = grabStart;
        _draggingEnd = !grabStart;
        UpdateHandleOpacity();

        // Capturing the pointer keeps move and release events coming even after the pointer leaves
        // the control.
        CapturePointer(e.Pointer);
        // The press itself jumps the grabbed handle to the pointer, before any movement.
        ApplyDrag(fraction);
        e.Handled = true;
    }

    private void UpdateHandleOpacity()
    {
        double startOpacity = _draggingStart ? DRAGGED_HANDLE_OPACITY : HANDLE_OPACITY;
        double endOpacity = _draggingEnd ? DRAGGED_HANDLE_OPACITY : HANDLE_OPACITY;

        StartLine.Opacity = startOpacity;
        StartGrip.Opacity = startOpacity;
        EndLine.Opacity = endOpacity;
        EndGrip.Opacity = endOpacity;
    }

    private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        PointerPoint point = e.GetCurrentPoint(this);
        if (_draggingStart || _draggingEnd)
        {
            ApplyDrag(PositionToFraction(point.Position));
            e.Handled = true;
            return;
        }

        /* Hovering: show a horizontal resize cursor when the pointer is near a handle. */
        double xInSurface = point.Position.X - Surface.Margin.Left;
        double width = SurfaceWidth;
        // The cursor distance is measured in surface pixels, unlike the press, which compares
        // fractions.
        bool nearHandle = width > 0
            && (Math.Abs(xInSurface - this.TrimStart * width) <= GRAB_RADIUS
                || Math.Abs(xInSurface - this.TrimEnd * width) <= GRAB_RADIUS);
        this.ProtectedCursor = InputSystemCursor.Create(nearHandle ? InputSystemCursorShape.SizeWestEast : InputSystemCursorShape.Arrow);
    }

    private void OnPointerReleased(object sender, PointerRoutedEventArgs e)
    {
        // A release or capture loss with no drag in progress does nothing, so TrimChanged is not
        // raised for a plain hover.
        if (!_draggingStart && !_draggingEnd) return;

        _draggingStart = false;
        _draggingEnd = false;
        UpdateHandleOpacity();
        ReleasePointerCaptures();
        // A final TrimChanged marks the end of the drag, in addition to those raised live by each
        // move.
        RaiseTrimChanged();
    }

    private void ApplyDrag(double fraction)
    {
        if (_draggingStart)
        {
            // The start handle may not come closer to the end than MinimumLength; the end handle
            // below mirrors this rule from the other side.
            TrimStart = Math.Clamp(fraction, 0.0, TrimEnd - MinimumLength);
        }
        else if (_draggingEnd)
        {
            TrimEnd = Math.Clamp(fraction, TrimStart + MinimumLength, 1.0);
        }
        // TrimChanged is raised on every move, even if clamping left the value unchanged.
        RaiseTrimChanged();
    }

    // ---- Keyboard ---------------------------------------------------------------------

    private void OnKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.Left && e.Key != VirtualKey.Right) return;
        if (DurationSeconds <= 0) return;

        // The step is converted from seconds into a fraction of the file. For a 20-second file, a
        // 0.1-second step becomes 0.005.
        double step = SoundPadModel.TimelineStepSeconds(DurationSeconds) / DurationSeconds;

        if (IsKeyDown(VirtualKey.Shift)) step *= LARGE_NUDGE_STEPS;
        if (e.Key == VirtualKey.Left) step = -step;

        // Control moves the end handle; otherwise the arrow keys move the start handle.
        if (IsKeyDown(VirtualKey.Control))
        {
            // The new position is snapped to the timeline step first and then clamped, so the
            // minimum gap wins over the snap.
            TrimEnd = Math.Clamp(SoundPadModel.SnapToTimelineStep(TrimEnd + step, DurationSeconds), TrimStart + MinimumLength, 1.0);
        }
        else
        {
            TrimStart = Math.Clamp(SoundPadModel.SnapToTimelineStep(TrimStart + step, DurationSeconds), 0.0, TrimEnd - MinimumLength);
        }

        RaiseTrimChanged();
        e.Handled = true;
    }

    /// <summary>
    /// The modifier state is read at the moment the key event arrives, not from the event
    /// arguments.
    /// </summary>
    private static bool IsKeyDown(VirtualKey key) =>
        InputKeyboardSource.GetKeyStateForCurrentThread(key).HasFlag(CoreVirtualKeyStates.Down);

    /// <summary>
    /// The event arguments capture both bounds as they stand after the change, never just the
    /// handle that moved.
    /// </summary>
    private void RaiseTrimChanged() => TrimChanged?.Invoke(this, new WaveformTrimChangedEventArgs(TrimStart, TrimEnd));
}

/// <summary>Reports the current trimmed region: both bounds, as fractions of the file.</summary>
public sealed class WaveformTrimChangedEventArgs : EventArgs
{
    /// <summary>
    /// Both values are fractions of the file, copied from the control when the event is raised.
    /// </summary>
    public WaveformTrimChangedEventArgs(double trimStart, double trimEnd)
    {
        this.TrimStart = trimStart;
        this.TrimEnd = trimEnd;
    }

    public double TrimStart { get; }
    public double TrimEnd { get; }
}
