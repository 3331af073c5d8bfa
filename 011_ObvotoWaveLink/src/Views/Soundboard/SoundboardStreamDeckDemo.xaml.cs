using System;
using System.Collections.Generic;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Foundation;
using Windows.UI.ViewManagement;
using UIDuration = Microsoft.UI.Xaml.Duration;

namespace Obvoto.WaveLink.Views.Soundboard;

// The overview demo: one 10 s loop of sounds being dragged from the app's pads
// onto Stream Deck keys and played from there. Built in code rather than XAML,
// since a handful of keyframed tracks is less machinery than a .xaml storyboard.
internal sealed partial class SoundboardStreamDeckDemo : UserControl
{
    /// <summary>
    /// All times below are seconds into the loop. Every keyframe must stay under this length, or it
    /// is cut off when the loop repeats.
    /// </summary>
    private const double LoopSeconds = 10.0;
    private const double FadeSeconds = 0.5;
    /// <summary>
    /// The scene fades out from here and reaches 0 at 9.9, before the 10 s wrap. The next pass then
    /// starts from the same blank frame it fades in from.
    /// </summary>
    private const double HideAt = 9.4;
    // The Stream Deck takes over here and stays for the rest of the take.
    private const double DeviceAt = 4.8;
    private const double OverlayFadeSeconds = 0.15;
    private const double PressSeconds = 0.55;
    private const double PlayLeadSeconds = 0.15;
    private const double PlaySeconds = 1.3;
    private const double KeySetSeconds = 0.3;
    // Where the dragged artwork lands over its key, and the size it shrinks to there.
    private const double KeyLandingY = 228.0;
    /// <summary>
    /// The 100-wide drag artwork lands at about 54.8 px, close to the 55-px key it covers.
    /// </summary>
    private const double KeyLandingScale = 0.5481770833333334;

    // Loops are built once and reused.
    private Storyboard? _storyboard;

    // `_isRunning` makes repeated Loaded and Unloaded deliveries a no-op.
    private bool _isLoaded;
    private bool _isRunning;

    private const double PadEmojiSize = 40.0;
    private const double KeyEmojiSize = 28.0;

    private readonly UISettings _uiSettings = new();

    public SoundboardStreamDeckDemo()
    {
        InitializeComponent();

        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    // The demo has three pads; `sounds` supplies the artwork in pad order. The
    // first and last pads also ride along in the drags and land on the keys.
    public void SetSounds(IReadOnlyList<SoundboardDemoSound> sounds)
    {
        // Throws ArgumentOutOfRangeException for fewer than three sounds, since three pads are
        // filled by index.
        ArgumentOutOfRangeException.ThrowIfLessThan(sounds.Count, 3);

        ShowArtwork(Pad0Art, sounds[0], PadEmojiSize);
        ShowArtwork(Pad1Art, sounds[1], PadEmojiSize);
        ShowArtwork(Pad2Art, sounds[2], PadEmojiSize);
        ShowArtwork(DragAArt, sounds[0], PadEmojiSize);
        ShowArtwork(DragBArt, sounds[2], PadEmojiSize);
        ShowArtwork(KeyAArt, sounds[0], KeyEmojiSize, KeyASet);
        ShowArtwork(KeyBArt, sounds[2], KeyEmojiSize, KeyBSet);
    }

    private static void ShowArtwork(Border host, SoundboardDemoSound sound, double emojiSize,
        Border? imageHost = null)
    {
        // An image wins over the emoji. Only one of the two is shown per host.
        var image = sound.ImagePath;

        if (image != null)
        {
            (imageHost ?? host).Background = new ImageBrush
            {
                ImageSource = new BitmapImage(new Uri(image)),
                Stretch = Stretch.UniformToFill
            };

            return;
        }

        var emoji = new TextBlock
        {
            Text = sound.Emoji,
            FontFamily = new FontFamily("Segoe UI Emoji"),
            FontSize = emojiSize,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };

        // The emoji is decorative, so it is kept out of the accessibility view.
        AutomationProperties.SetAccessibilityView(emoji, AccessibilityView.Raw);
        host.Child = emoji;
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
        // Unsubscribing here keeps UISettings from calling into an unloaded control.
        _uiSettings.AnimationsEnabledChanged -= OnAnimationsEnabledChanged;
        UpdatePlayback();
    }

    private void OnAnimationsEnabledChanged(UISettings sender, UISettingsAnimationsEnabledChangedEventArgs args)
    {
        // Raised off the UI thread, and the storyboard links to this element.
        DispatcherQueue.TryEnqueue(UpdatePlayback);
    }

    private void UpdatePlayback()
    {
        // Plays only while loaded and while the system allows animations.
        var shouldPlay = _isLoaded && _uiSettings.AnimationsEnabled;

        // Repeated Loaded, Unloaded or settings changes with no net effect do nothing.
        if (shouldPlay == _isRunning)
        {
            return;
        }

        _isRunning = shouldPlay;

        if (shouldPlay)
        {
            // Built on first play and reused after.
            _storyboard ??= BuildStoryboard();
            _storyboard.Begin();
        }
        else
        {
            // Stop resets every animated property to its base value, so the next Begin restarts at
            // 0 s.
            _storyboard?.Stop();
        }
    }

    private Storyboard BuildStoryboard()
    {
        var storyboard = new Storyboard
        {
            Duration = new UIDuration(TimeSpan.FromSeconds(LoopSeconds)),
            RepeatBehavior = RepeatBehavior.Forever
        };

        Add(storyboard, Keys((0, 0, null), (0.5, 1, null), (HideAt, 1, null), (9.9, 0, null)), Scene, "Opacity");
        // The app and the Stream Deck cross-fade over DeviceAt..5.3. The cursor fades out just
        // before, over 4.7..5.0.
        Add(storyboard, Keys((0, 1, null), (DeviceAt, 1, null), (5.3, 0, null)), AppCanvas, "Opacity");
        Add(storyboard, Keys((0, 0, null), (DeviceAt, 0, null), (5.3, 1, null)), Device, "Opacity");
        Add(storyboard, Keys((0, 0, null), (DeviceAt, 0, null), (5.3, 1, null)), KeyScreens, "Opacity");

        AddPad(storyboard, DragOne, Pad0Scrim, Pad0Play, Pad0Playing, Pad0Ring);
        AddPad(storyboard, DragTwo, Pad2Scrim, Pad2Play, Pad2Playing, Pad2Ring);

        AddDragPreview(storyboard, DragOne, DragA, DragAMove);
        AddDragPreview(storyboard, DragTwo, DragB, DragBMove);

        AddKey(storyboard, DragOne, KeyATarget, KeyASet, KeyAPop, KeyAPress, KeyAPlaying, KeyARing);
        AddKey(storyboard, DragTwo, KeyBTarget, KeyBSet, KeyBPop, KeyBPress, KeyBPlaying, KeyBRing);

        AddCursor(storyboard);
        return storyboard;
    }

    // One pad's response to a drag: the hover scrim, then the play icon giving
    // way to the playing state while its ring fills.
    private static void AddPad(Storyboard storyboard, Drag drag, UIElement scrim, UIElement playIcon,
        UIElement playing, ProgressRing ring)
    {
        // The scrim holds 0.1 s past the lift, then fades.
        var release = drag.Lift + 0.1;
        // Playback trails the key press by PlayLeadSeconds. For DragOne: press 5.6, play 5.75,
        // finish 7.05.
        var play = drag.Press + PlayLeadSeconds;
        var finish = play + PlaySeconds;

        Add(storyboard, Keys((0, 0, null), (drag.Hover, 0, null), (drag.Hover + OverlayFadeSeconds, 1, null), (release, 1, null),
            (release + OverlayFadeSeconds, 0, null), (play, 0, null), (play + OverlayFadeSeconds, 1, null), (finish, 1, null), (finish + OverlayFadeSeconds, 0, null)),
            scrim, "Opacity");

        // The play icon and playing state swap in one step. They switch back at finish + 0.15, as
        // the scrim's fade-out ends.
        Add(storyboard, Steps((0, 1), (play, 0), (finish + OverlayFadeSeconds, 1)), playIcon, "Opacity");
        Add(storyboard, Steps((0, 0), (play, 1), (finish + OverlayFadeSeconds, 0)), playing, "Opacity");

        AddFill(storyboard, ring, play);
    }

    // The floating artwork. Supplying both endpoints per step keeps each rail
    // independent of the other.
    private static void AddDragPreview(Storyboard storyboard, Drag drag, UIElement preview,
        CompositeTransform move)
    {
        var release = drag.Lift + 0.1;

        Add(storyboard, Keys((0, 0, null), (drag.Lift, 0, null), (release, 0.9, null), (drag.Drop, 0.9, null),
            (drag.Drop + 0.1, 0, null)), preview, "Opacity");

        // The drag sits at Canvas.Left 0, so PadX and KeyX are the pads' and keys' own Canvas.Left
        // values (32→84, 256→204).
        Add(storyboard, Keys((0, drag.PadX, null), (drag.Lift, drag.PadX, null), (release, drag.PadX, null),
            (drag.Drop, drag.KeyX, EaseInOut)), move, "TranslateX");

        // Lift out of the pad, then follow the cursor down onto the key.
        Add(storyboard, Keys((0, 0, null), (drag.Lift, 0, null), (release, -4, null), (drag.Drop, KeyLandingY, EaseInOut)),
            move, "TranslateY");

        // Shrinks to the key's size on the way.
        foreach (var rail in new[] { "ScaleX", "ScaleY" })
        {
            Add(storyboard, Keys((0, 1, null), (drag.Lift, 1, null), (release, 1.04, null), (drag.Drop, KeyLandingScale, EaseInOut)),
                move, rail);
        }
    }

    // What the drag does to the Stream Deck key it lands on.
    private static void AddKey(Storyboard storyboard, Drag drag, UIElement target, UIElement set,
        ScaleTransform pop, ScaleTransform press, UIElement playing, ProgressRing ring)
    {
        // The set artwork pops in over 0.18 s after the drop. It overshoots to 1.08, then settles
        // at 1 by Drop + KeySetSeconds.
        var setPoppedIn = drag.Drop + 0.18;
        var play = drag.Press + PlayLeadSeconds;
        var finish = play + PlaySeconds;

        // The target shows while the drag is over the key; the set artwork then pops in.
        Add(storyboard, Steps((0, 0), (drag.Over, 1), (drag.Drop, 0)), target, "Opacity");
        Add(storyboard, Keys((0, 0, null), (drag.Drop, 0, null), (setPoppedIn, 1, EaseOut)), set, "Opacity");

        foreach (var rail in new[] { "ScaleX", "ScaleY" })
        {
            Add(storyboard, Keys((0, 0.6, null), (drag.Drop, 0.6, null), (setPoppedIn, 1.08, EaseOut),
                (drag.Drop + KeySetSeconds, 1, EaseOut)), pop, rail);

            // The press scale holds at 1 up to the press, so the bounce frames below are relative
            // to it.
            var frames = Keys((0, 1, null), (drag.Press, 1, null));

            foreach (var (seconds, value, easing) in PressKeys)
            {
                frames.KeyFrames.Add(Spline(drag.Press + seconds, value, easing));
            }

            Add(storyboard, frames, press, rail);
        }

        Add(storyboard, Steps((0, 0), (play, 1), (finish, 0)), playing, "Opacity");
        AddFill(storyboard, ring, play);
    }

    /// <summary>
    /// Cubic Bézier control points for KeySpline, each within 0..1.
    /// </summary>
    private static readonly Point[] EaseIn = { new(0.7, 0.0), new(0.8, 1.0) };
    private static readonly Point[] EaseOut = { new(0.2, 0.0), new(0.3, 1.0) };
    private static readonly Point[] EaseInOut = { new(0.6, 0.0), new(0.3, 1.0) };

    // The key's press-and-release bounce, timed from the press.
    private static readonly (double Seconds, double Value, Point[] Easing)[] PressKeys =
    {
        (0.15, 0.9, EaseIn),
        (0.285, 1.06, EaseOut),
        (0.395, 0.98, EaseInOut),
        (0.48, 1.01, EaseInOut),
        (0.55, 1.0, EaseInOut)
    };

    // The timings and positions of one drag; one per dragged pad.
    private readonly record struct Drag(
        double Hover, double Lift, double Over, double Drop, double Press,
        double PadX, double KeyX);

    /// <summary>
    /// Each field is a time in seconds, except PadX and KeyX, which are canvas X positions. Hover
    /// &lt; Lift &lt; Over &lt; Drop &lt; Press must hold, since the keyframes built from them must
    /// rise in time. DragTwo's finish (7.45 + 1.3 = 8.75) lands before HideAt.
    /// </summary>
    private static readonly Drag DragOne = new(0.70, 0.90, 1.50, 1.90, 5.60, 32, 84);
    private static readonly Drag DragTwo = new(2.70, 2.90, 3.50, 3.90, 7.30, 256, 204);

    private static readonly (double Seconds, double X, double Y)[] CursorPath =
    {
        (0.0, 357, 397),
        (0.7, 83, 55), (1.0, 83, 55), (1.9, 135, 283), (2.1, 135, 283),
        (2.7, 307, 55), (3.0, 307, 55), (3.9, 255, 283), (4.1, 255, 283),
        (4.7, 337, 377)
    };

    private void AddCursor(Storyboard storyboard)
    {
        // The first point becomes the frame at 0 s. The rest are eased toward in order.
        var (_, fromX, fromY) = CursorPath[0];

        var moveX = Keys((0, fromX, null));
        var moveY = Keys((0, fromY, null));

        // Eased on both rails together, so the path reads as one curve.
        foreach (var (seconds, x, y) in CursorPath[1..])
        {
            moveX.KeyFrames.Add(Spline(seconds, x, EaseInOut));
            moveY.KeyFrames.Add(Spline(seconds, y, EaseInOut));
        }

        Add(storyboard, moveX, CursorMove, "X");
        Add(storyboard, moveY, CursorMove, "Y");

        // The cursor is hidden before the Stream Deck takes over at DeviceAt.
        Add(storyboard, Keys((0, 0, null), (0.3, 1, null), (4.7, 1, null), (5.0, 0, null)),
            Cursor, "Opacity");
    }

    private static void AddFill(Storyboard storyboard, ProgressRing ring, double play)
    {
        // ProgressRing.Value is not a compositor property, so it animates only with
        // EnableDependentAnimation.
        var fill = new DoubleAnimation
        {
            From = 0,
            To = 1,
            BeginTime = TimeSpan.FromSeconds(play),
            Duration = new UIDuration(TimeSpan.FromSeconds(PlaySeconds)),
            EnableDependentAnimation = true
        };

        Add(storyboard, fill, ring, "Value");
    }

    // Straight segments unless a frame brings its own easing.
    private static DoubleAnimationUsingKeyFrames Keys(params (double Seconds, double Value, Point[]? Easing)[] frames)
    {
        var animation = new DoubleAnimationUsingKeyFrames();

        foreach (var (seconds, value, easing) in frames)
        {
            // Frames must be given in time order, since each segment runs from the previous frame.
            animation.KeyFrames.Add(easing == null
                ? new LinearDoubleKeyFrame { KeyTime = Seconds(seconds), Value = value }
                : Spline(seconds, value, easing));
        }

        return animation;
    }

    // For values that jump rather than move.
    private static DoubleAnimationUsingKeyFrames Steps(params (double Seconds, double Value)[] frames)
    {
        var animation = new DoubleAnimationUsingKeyFrames();

        foreach (var (seconds, value) in frames)
        {
            animation.KeyFrames.Add(new DiscreteDoubleKeyFrame { KeyTime = Seconds(seconds), Value = value });
        }

        return animation;
    }

    private static SplineDoubleKeyFrame Spline(double seconds, double value, Point[] easing)
    {
        return new SplineDoubleKeyFrame
        {
            KeyTime = Seconds(seconds),
            Value = value,
            KeySpline = new KeySpline { ControlPoint1 = easing[0], ControlPoint2 = easing[1] }
        };
    }

    private static void Add(Storyboard storyboard, Timeline animation, DependencyObject target, string property)
    {
        Storyboard.SetTarget(animation, target);
        Storyboard.SetTargetProperty(animation, property);
        storyboard.Children.Add(animation);
    }

    private static KeyTime Seconds(double seconds)
    {
        return KeyTime.FromTimeSpan(TimeSpan.FromSeconds(seconds));
    }
}
