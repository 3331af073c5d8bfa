/*
 * Collects app-wide constants: a WebView2 user-data folder name, two content asset paths resolved
 * from the installation directory, and nested groups of limits and defaults. The groups cover
 * window and notch layout, countdown, font sizes, preview opacity and the camera crosshair. Their
 * clamp and conversion helpers pull user values back into the listed ranges.
 */
using System.Linq;
using Windows.Foundation;
using Windows.UI;
using Obvoto.BaseClasses.Core;

namespace Obvoto.Prompter.Configuration;

/// <summary>
/// The two asset paths are static field initializers, so Common.GetInstallationDirectory runs when
/// GlobalDefinitions is first touched. They are not readonly, so any code in the assembly can
/// reassign them.
/// </summary>
internal static class GlobalDefinitions
{
	/// <summary>
	/// A bare folder name, not a full path.
	/// </summary>
	public const string WebView2UserDataFolder = "Prompter_WebView2";

	/// <summary>
	/// This is the path to the Prompter content directory
	/// </summary>
	public static string PrompterContentAssetPath = Obvoto.Prompter.Rendering.PrompterRenderingResources.GetContentPath(Common.GetInstallationDirectory());

	// <summary>
	/// This is the path to the PrompterEditor content directory
	/// </summary>
	public static string EditorContentAssetPath = Obvoto.Prompter.Editor.EditorRenderingResources.GetContentPath(Common.GetInstallationDirectory());

	internal static class WindowStateDefinitions
	{
		internal static Size DefaultFloatingWindowSize { get; } = new(800, 600);
		internal static Point DefaultFloatingWindowPoint { get; } = new(100, 100);

		internal const double DefaultNotchHorizontalPositionPercent = 50.0;

		/// <summary>Default space above the notch.</summary>
		internal const double DefaultNotchTopOffsetPercent = 0.0;

		internal const double DefaultNotchWidthPercent = 30.0;
		internal const double DefaultNotchHeightPercent = 10.0;

		/// <summary>Minimum notch width and height (percent).</summary>
		internal const double MinNotchSizePercent = 5.0;

		/// <summary>Upper bound for notch width (percent).</summary>
		internal const double MaxNotchWidthPercent = 75.0;

		/// <summary>Upper bound for notch height (percent).</summary>
		internal const double MaxNotchHeightPercent = 35.0;

		/// <summary>
		/// Width and height share the 5 percent floor but have different ceilings. For example, a
		/// width of 80 becomes 75 and a width of 2 becomes 5, while a height of 40 becomes 35.
		/// </summary>
		internal static double ClampNotchWidthPercent(double widthPercent)
			=> System.Math.Clamp(widthPercent, MinNotchSizePercent, MaxNotchWidthPercent);

		internal static double ClampNotchHeightPercent(double heightPercent)
			=> System.Math.Clamp(heightPercent, MinNotchSizePercent, MaxNotchHeightPercent);
	}

	/// <summary>
	/// The running range is 1 to 10 with 5 as the default; 0 lies outside it and means off.
	/// CountdownOptions is built once as [0, 1, …, 10], because Enumerable.Range(1,
	/// MaxCountdownSeconds) yields MaxCountdownSeconds values starting at 1, so raising the maximum
	/// extends the list.
	/// </summary>
	internal static class ScrollingDefinitions
	{
		internal const int MinCountdownSeconds = 1;
		internal const int MaxCountdownSeconds = 10;
		internal const int DefaultCountdownSeconds = 5;

		/// <summary>
		/// Value that disables the countdown ("Off").
		/// </summary>
		internal const int CountdownOffSeconds = 0;

		/// <summary>
		/// The options shown in the countdown dropdown: "Off" (<see cref="CountdownOffSeconds"/>) followed by 1 … <see cref="MaxCountdownSeconds"/> seconds.
		/// </summary>
		internal static System.Collections.Generic.IReadOnlyList<int> CountdownOptions { get; }
			= [CountdownOffSeconds, .. System.Linq.Enumerable.Range(1, MaxCountdownSeconds)];
	}

	internal static class TypographyDefinitions
	{
		/// <summary>
		/// Exposed as a mutable List behind a getter, so the one shared instance can be changed by
		/// callers. It holds 17 sizes, including 16, the chat default.
		/// </summary>
		internal static System.Collections.Generic.IList<int> FontSizes { get; } = new System.Collections.Generic.List<int>
		{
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
			144
		};
	}

	internal static class PreviewOpacityDefinitions
	{
		internal const int Minimum = 10;
		internal const int Maximum = 80;
		internal const int Default = 50;

		/// <summary>
		/// For example, 5 becomes 10, 95 becomes 80, and 50 passes unchanged.
		/// </summary>
		internal static int Clamp(int value) => System.Math.Clamp(value, Minimum, Maximum);
	}

	/// <summary>
	/// Scale is kept both as integer percents and as doubles derived from them.
	/// </summary>
	internal static class CameraCrosshairDefinitions
	{
		internal const double CrosshairSizeDip = 60.0;

		internal const int MinScalePercent = 50;
		internal const int MaxScalePercent = 200;
		internal const int ScaleStepPercent = 5;
		internal const int DefaultScalePercent = 100;

		internal const int MinPositionPercent = 0;
		internal const int MaxPositionPercent = 100;
		internal const int PositionStepPercent = 1;
		internal const int CenterPositionPercent = 50;

		/// <summary>
		/// Dividing by 100.0 keeps the result fractional: 50 gives 0.5 and 5 gives 0.05. Integer
		/// division would give 0 for both.
		/// </summary>
		internal const double MinScale = MinScalePercent / 100.0;
		internal const double MaxScale = MaxScalePercent / 100.0;
		internal const double ScaleStep = ScaleStepPercent / 100.0;
		internal const double DefaultScale = DefaultScalePercent / 100.0;

		internal static Color DefaultColor { get; } = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);

		/// <summary>
		/// Math.Round rounds half to even by default, so 1.234 gives 123 and 0.125 gives 12.
		/// </summary>
		internal static int ToPercent(double value) =>
			(int)System.Math.Round(value * 100.0);

		internal static double FromPercent(int percent) =>
			percent / 100.0;

		/// <summary>
		/// A default Color, all channels zero, counts as unset and becomes opaque white. Any other
		/// color, including other transparent ones, passes through unchanged.
		/// </summary>
		internal static Color ClampColor(Color color) =>
			color == default ? DefaultColor : color;

		/// <summary>
		/// Zero or negative scales fall back to 1.0, not to MinScale. Positive scales are clamped
		/// instead: 0.1 gives 0.5 and 3 gives 2.0.
		/// </summary>
		internal static double ClampScale(double scale) =>
			scale <= 0.0 ? DefaultScale : System.Math.Clamp(scale, MinScale, MaxScale);

		/// <summary>
		/// For example, a scale of 1.5 gives 90 DIP, and a scale of 0 gives 60 DIP through the
		/// fallback.
		/// </summary>
		internal static double SizeDipForScale(double scale) =>
			CrosshairSizeDip * ClampScale(scale);
	}
}
