using System.Runtime.CompilerServices;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Windows.Foundation;
using Windows.UI.ViewManagement;


namespace Obvoto.WaveLink.Views.Soundboard;

/// <summary>
/// Self-running intro demo of the soundboard add sheet: each pad's full tap cycle (hover
/// reveal, press bounce, playing badge, and the progress ring filling up) replays
/// in a loop while <see cref="IsActive" /> is true. Animations respect the system's reduced
/// motion setting: when off, the demo holds still on its resting frame.
/// </summary>
internal sealed partial class SoundboardIntroDemo : UserControl
{
    public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(
        nameof(IsActive),
        typeof(bool),
        typeof(SoundboardIntroDemo),
        new PropertyMetadata(defaultValue: false, OnIsActiveChanged));

    public bool IsActive
    {
        get => (bool)GetValue(IsActiveProperty);
        set => SetValue(IsActiveProperty, value);
    }

    private readonly UISettings _uiSettings = new();

    /// <summary>
    /// One full loop, in seconds.
    /// </summary>
    private const double LoopSeconds = 4.6;

    /// <summary>Seconds of idle hover before the airhorn pad is tapped.</summary>
    private const double AirhornHoverSeconds = 0.4;

    /// <summary>Seconds of idle hover before the chime pad is tapped.</summary>
    private const double ChimeHoverSeconds = 2.3;

    /// <summary>Overlay fade duration, in seconds.</summary>
    private const double OverlayFadeSeconds = 0.15;

    /// <summary>Press bounce delay after the hover reveal, in seconds.</summary>
    private const double PressOffsetSeconds = 0.25;

    /// <summary>Playing badge delay after the hover reveal, in seconds.</summary>
    private const double PlayOffsetSeconds = 0.4;

    /// <summary>Playing badge duration, in seconds.</summary>
    private const double PlaySeconds = 1.2;

    // Spline control points for the press bounce's legs. Every control point stays within
    // [0, 1] so the curves end at the keyframe values without overshoot.
    private static readonly Point[] EaseIn = [new Point(0.7, 0), new Point(0.8, 1)];
    private static readonly Point[] EaseOut = [new Point(0.2, 0), new Point(0.3, 1)];
    private static readonly Point[] EaseInOut = [new Point(0.6, 0), new Point(0.3, 1)];

    // The press bounce's knots: offset after the press start, scale, and easing curve.
    private static readonly (double At, double Value, Point[] Curve)[] PressKeys =
    [
        (0.15, 0.9, EaseIn),
        (0.285, 1.06, EaseOut),
        (0.395, 0.98, EaseInOut),
        (0.48, 1.01, EaseInOut),
        (0.55, 1, EaseInOut),
    ];

    private bool _isLoaded;
    private bool _isRunning;
    private Storyboard? _storyboard;

    public SoundboardIntroDemo()
    {
        this.InitializeComponent();
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        _isLoaded = true;
        _uiSettings.AnimationsEnabledChanged += OnAnimationsEnabledChanged;
        UpdatePlayback();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        _isLoaded = false;
        // Unsubscribing here stops the long-lived UISettings instance from calling back into a
        // control that is no longer shown.
        _uiSettings.AnimationsEnabledChanged -= OnAnimationsEnabledChanged;
        UpdatePlayback();
    }

    private static void OnIsActiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((SoundboardIntroDemo)d).UpdatePlayback();

    private void OnAnimationsEnabledChanged(UISettings sender, UISettingsAnimationsEnabledChangedEventArgs args)
        => DispatcherQueue.TryEnqueue(UpdatePlayback);

    /// <summary>
    /// Starts the loop while active, loaded, and animations are on; otherwise stops, leaving
    /// the demo on its resting frame.
    /// </summary>
    private void UpdatePlayback()
    {
        var shouldRun = IsActive && _isLoaded && _uiSettings.AnimationsEnabled;
        // This guard makes repeated calls harmless. Without it, a redundant Loaded or IsActive
        // notification would call Begin again and restart the loop from zero.
        if (shouldRun == _isRunning)
        {
            return;
        }

        _isRunning = shouldRun;

        if (shouldRun)
        {
            // The storyboard is built once and reused across start and stop cycles, because the
            // targets are fixed named elements.
            _storyboard ??= BuildStoryboard();
            _storyboard.Begin();
        }
        else
        {
            // Stopping releases every animated property back to its XAML value: scrim hidden, play
            // icon shown, badge hidden, ring empty, scale 1. That is the resting frame.
            _storyboard?.Stop();
        }
    }

    /// <summary>
    /// Builds the looping timeline from each pad's tap track (overlay, play icon, playing
    /// badge, progress ring, and press bounce).
    /// </summary>
    private Storyboard BuildStoryboard()
    {
        // The explicit duration sets the loop length. It must stay at or above the chime's last
        // keyframe (4.05 s), or the tail gets cut off.
        var storyboard = new Storyboard
        {
            Duration = new Duration(TimeSpan.FromSeconds(LoopSeconds)),
            RepeatBehavior = RepeatBehavior.Forever,
        };

        // Loop timing with these constants: the airhorn hovers at 0.4 s, plays 0.8–2.0 s and fades
        // out by 2.15 s; the chime hovers at 2.3 s, plays 2.7–3.9 s and fades out by 4.05 s,
        // leaving 0.55 s at rest before the 4.6 s loop repeats.
        AddPadTrack(storyboard, AirhornHoverSeconds, AirhornScale, AirhornScrim, AirhornPlay, AirhornPlaying, AirhornRing);
        AddPadTrack(storyboard, ChimeHoverSeconds, ChimeScale, ChimeScrim, ChimePlay, ChimePlaying, ChimeRing);

        return storyboard;
    }

    /// <summary>Adds one pad's tap cycle, starting at the given hover time.</summary>
    private static void AddPadTrack(
        Storyboard storyboard,
        double hover,
        ScaleTransform scale,
        UIElement scrim,
        UIElement playIcon,
        UIElement playing,
        ProgressRing ring)
    {
        // For the airhorn, playStart = 0.8, playEnd = 2.0 and playOutEnd = 2.15.
        var playStart = hover + PlayOffsetSeconds;
        var playEnd = playStart + PlaySeconds;
        var playOutEnd = playEnd + OverlayFadeSeconds;

        var overlay = new DoubleAnimationUsingKeyFrames
        {
            KeyFrames =
            {
                Discrete(0, 0),
                Discrete(hover, 0),
                new LinearDoubleKeyFrame { KeyTime = Seconds(hover + OverlayFadeSeconds), Value = 1 },
                Discrete(playEnd, 1),
                new LinearDoubleKeyFrame { KeyTime = Seconds(playOutEnd), Value = 0 },
            },
        };

        Add(storyboard, overlay, scrim, nameof(UIElement.Opacity));

        var playIconFade = new DoubleAnimationUsingKeyFrames
        {
            KeyFrames =
            {
                Discrete(0, 1),
                Discrete(playStart, 0),
                Discrete(playOutEnd, 1),
            },
        };

        Add(storyboard, playIconFade, playIcon, nameof(UIElement.Opacity));

        var playingFade = new DoubleAnimationUsingKeyFrames
        {
            KeyFrames =
            {
                Discrete(0, 0),
                Discrete(playStart, 1),
                Discrete(playOutEnd, 0),
            },
        };

        Add(storyboard, playingFade, playing, nameof(UIElement.Opacity));

        // Fills the ring over the playing badge's duration.
        var progress = new DoubleAnimation
        {
            From = 0,
            To = 1,
            BeginTime = TimeSpan.FromSeconds(playStart),
            Duration = new Duration(TimeSpan.FromSeconds(PlaySeconds)),
            EnableDependentAnimation = true,
        };

        Add(storyboard, progress, ring, nameof(ProgressRing.Value));

        // ScaleX and ScaleY each get their own animation with the same keyframes, because one
        // timeline can target only one property.
        foreach (var property in new[] { nameof(ScaleTransform.ScaleX), nameof(ScaleTransform.ScaleY) })
        {
            var bounce = new DoubleAnimationUsingKeyFrames();
            // This is the press start, 0.25 s after hover. The bounce keys are offsets from this
            // point, so the airhorn bounce runs from 0.65 s to 1.2 s.
            var pressEnd = hover + PressOffsetSeconds;
            // This frame snaps the scale back to 1 at the start of each repeat, so a loop never
            // starts from the previous bounce's final value.
            bounce.KeyFrames.Add(Discrete(0, 1));
            bounce.KeyFrames.Add(Discrete(pressEnd, 1));

            foreach (var (at, value, curve) in PressKeys)
            {
                // Each spline shapes the leg leading into its own key. The sequence is a dip to
                // 0.9, an overshoot to 1.06, and two settling legs that end at exactly 1.
                bounce.KeyFrames.Add(new SplineDoubleKeyFrame
                {
                    KeyTime = Seconds(pressEnd + at),
                    Value = value,
                    KeySpline = new KeySpline { ControlPoint1 = curve[0], ControlPoint2 = curve[1] },
                });
            }

            Add(storyboard, bounce, scale, property);
        }
    }

    private static void Add(Storyboard storyboard, Timeline animation, DependencyObject target, string property)
    {
        Storyboard.SetTarget(animation, target);
        Storyboard.SetTargetProperty(animation, property);
        storyboard.Children.Add(animation);
    }

    /// <summary>Hard set to <paramref name="value" /> at <paramref name="seconds" />.</summary>
    private static DiscreteDoubleKeyFrame Discrete(double seconds, double value)
        => new() { KeyTime = Seconds(seconds), Value = value };

    /// <summary>
    /// KeyTime values are measured from the start of the animation, which here is also the start of
    /// the storyboard. This holds because no keyframe animation sets a BeginTime.
    /// </summary>
    private static KeyTime Seconds(double seconds)
        => KeyTime.FromTimeSpan(TimeSpan.FromSeconds(seconds));

}
