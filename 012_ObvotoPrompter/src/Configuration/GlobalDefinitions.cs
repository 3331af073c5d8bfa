using System.Collections.ObjectModel;
using Windows.Foundation;
using Windows.UI;
using Obvoto.BaseClasses.Core;
using Obvoto.Prompter.Editor;
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Configuration;

/// <summary>
///     These global definitions are used across the application.
/// </summary>
internal static class GlobalDefinitions
{
    /// <summary>Virtual host the prompter renderer's assets are served from in its WebView2.</summary>
    public const string PrompterContentVirtualHostname = "prompter.obvoto.local";

    /// <summary>Virtual host the script editor's assets are served from in its WebView2.</summary>
    public const string EditorHostName = "editor.obvoto.local";

    /// <summary>WebView2's User Data Folder.</summary>
    public const string WebView2UserDataFolder = "Prompter_WebView2";

    /// <summary>
    ///     The application static asset path for the Prompter.
    /// </summary>
    public static string PrompterContentAssetPath =
        PrompterRenderingResources.GetContentPath(Common.GetInstallationDirectory());

    /// <summary>
    ///     The application static asset path for the Editor.
    /// </summary>
    public static string EditorContentAssetPath =
        EditorRenderingResources.GetContentPath(Common.GetInstallationDirectory());

    /// <summary>
    ///     Defines the values saved in WindowStateSettings.
    /// </summary>
    internal static class WindowStateDefinitions
    {
        /// <summary>
        /// The notch defaults are percentages, not pixels. Width 30 and height 10 lie inside the
        /// ranges that ClampNotchWidthPercent and ClampNotchHeightPercent allow.
        /// </summary>
        internal const double DefaultNotchHorizontalPositionPercent = 50.0;

        internal const double DefaultNotchTopOffsetPercent = 0.0;

        internal const double DefaultNotchWidthPercent = 30.0;

        internal const double DefaultNotchHeightPercent = 10.0;

        /// <summary>
        ///     Default size for the Normal floating prompter window.
        /// </summary>
        internal static Size DefaultFloatingWindowSize { get; } = new(800, 600);

        /// <summary>
        ///     Default screen point for the Normal floating prompter window.
        /// </summary>
        internal static Point DefaultFloatingWindowPoint { get; } = new(100, 100);

        /// <summary>
        /// This is the shared lower bound for both notch clamps, so it also has to stay below
        /// MaxNotchHeightPercent.
        /// </summary>
        internal const double MinNotchSizePercent = 5.0;

        internal const double MaxNotchWidthPercent = 75.0;

        internal const double MaxNotchHeightPercent = 35.0;

        /// <summary>
        /// For example, 90 becomes 75 and 2 becomes 5.
        /// </summary>
        internal static double ClampNotchWidthPercent(double widthPercent)
            => Math.Clamp(widthPercent, MinNotchSizePercent, MaxNotchWidthPercent);

        internal static double ClampNotchHeightPercent(double heightPercent)
            => Math.Clamp(heightPercent, MinNotchSizePercent, MaxNotchHeightPercent);
    }

    /// <summary>
    ///     Defines validation rules for scroll behavior settings.
    /// </summary>
    internal static class ScrollingDefinitions
    {
        internal const int MinCountdownSeconds = 1;
        /// <summary>
        /// CountdownOptions passes this to Enumerable.Range as a count, not an end value. The
        /// options reach this number only while MinCountdownSeconds is 1.
        /// </summary>
        internal const int MaxCountdownSeconds = 10;
        internal const int DefaultCountdownSeconds = 3;

        /// <summary>
        ///     Sentinel value meaning "no countdown".
        ///     Sits just below <see cref="MinCountdownSeconds"/>.
        /// </summary>
        internal const int CountdownOffSeconds = 0;

        /// <summary>
        ///     Wheel-adjustable values: Off followed by 1..<see cref="MaxCountdownSeconds"/>.
        /// </summary>
        internal static IReadOnlyList<int> CountdownOptions { get; }
            = new ReadOnlyCollection<int>([CountdownOffSeconds, .. Enumerable.Range(MinCountdownSeconds, MaxCountdownSeconds)]);
    }

    /// <summary>
    ///     Defines typography-related values used by settings UI.
    /// </summary>
    internal static class TypographyDefinitions
    {
        internal static IList<int> FontSizes { get; } =
        [
            12,
            14,
            16,
            18,
            20,
            24,
            28,
            32,
            36,
            40,
            48,
            56,
            64,
            72,
            96,
            120,
            144,
        ];
    }

    /// <summary>
    ///     Defines preview-text opacity limits and defaults.
    /// </summary>
    internal static class PreviewOpacityDefinitions
    {
        internal const int Minimum = 10;

        internal const int Maximum = 80;

        internal const int Default = 50;

        /// <summary>
        /// For example, 5 becomes 10 and 95 becomes 80.
        /// </summary>
        internal static int Clamp(int value)
            => Math.Clamp(value, Minimum, Maximum);
    }

    /// <summary>
    ///     Defines the values saved in CameraCrosshairSettings.
    /// </summary>
    internal static class CameraCrosshairDefinitions
    {
        /// <summary>
        /// This is the side length at scale 1.0, and SizeDipForScale multiplies it.
        /// </summary>
        internal const double CrosshairSizeDip = 60;

        /// <summary>
        /// These percent values match the double scale constants through FromPercent. For example,
        /// 50 maps to 0.5 and a step of 5 maps to 0.05.
        /// </summary>
        internal const int MinScalePercent = 50;
        internal const int MaxScalePercent = 200;
        internal const int ScaleStepPercent = 5;
        internal const int DefaultScalePercent = 100;
        internal const int MinPositionPercent = 0;
        internal const int MaxPositionPercent = 100;
        internal const int PositionStepPercent = 1;
        internal const int CenterPositionPercent = 50;
        internal const double MinScale = 0.5;
        internal const double MaxScale = 2.0;
        internal const double ScaleStep = 0.05;
        internal const double DefaultScale = 1.0;

        /// <summary>
        /// Rounding instead of truncating absorbs floating-point error in step multiples, so one
        /// scale step still maps to a whole percent.
        /// </summary>
        internal static int ToPercent(double value) => (int)Math.Round(value * 100.0);

        internal static double FromPercent(int percent) => percent / 100.0;

        internal static Color DefaultColor { get; } = Color.FromArgb(255, 255, 255, 255);

        /// <summary>
        /// Only all-zero transparent black, which is default(Color), falls back to white. Any other
        /// color, including another fully transparent one, is kept.
        /// </summary>
        internal static Color ClampColor(Color color) => color is { A: 0, R: 0, G: 0, B: 0 }
            ? DefaultColor
            : color;

        /// <summary>
        /// Zero or a negative value falls back to DefaultScale instead of being raised to MinScale.
        /// </summary>
        internal static double ClampScale(double scale)
            => scale is <= 0 ? DefaultScale
            : Math.Clamp(scale, MinScale, MaxScale);

        /// <summary>
        /// For example, a scale of 1.5 gives 90 DIP, and 3.0 is clamped to 2.0 and gives 120 DIP.
        /// </summary>
        internal static double SizeDipForScale(double scale) => CrosshairSizeDip * ClampScale(scale);
    }
}
