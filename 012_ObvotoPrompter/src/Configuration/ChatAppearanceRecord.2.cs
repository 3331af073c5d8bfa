/*
 * Holds the chat view's appearance settings as an immutable record that serializes to JSON, with
 * the two colors written and read through ColorJsonConverter. It also supplies a Default instance
 * that spells out every setting.
 */
using System.Text.Json.Serialization;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Configuration;

/// <summary>
/// Callers that omit the last five arguments get the values given in the parameter list. For the
/// preview opacity that value comes from PreviewOpacityDefinitions.Default, so the record and the
/// clamp range stay tied to one constant.
/// </summary>
internal record ChatAppearanceRecord(
	int FontSize,
	int BackgroundAlphaPercent,
	[property: JsonConverter(typeof(ColorJsonConverter))] Windows.UI.Color ForegroundColor,
	[property: JsonConverter(typeof(ColorJsonConverter))] Windows.UI.Color BackgroundColor,
	PrompterFontFamily FontFamily,
	int LineSpacingPercent,
	int MessageSpacingPercent,
	int HorizontalMarginPercent,
	int VerticalMarginPercent,
	bool ShowTimestamps,
	bool ShowPlatformBadges,
	bool ShowAlternatingBackgrounds,
	bool ShowOverlay,
	int BackgroundAlphaPercentForPreview = GlobalDefinitions.PreviewOpacityDefinitions.Default,
	bool SevenTvEmotesEnabled = false,
	bool BttvEmotesEnabled = false,
	bool FfzEmotesEnabled = false,
	bool AnimatedEmotesEnabled = true)
{
	/// <summary>
	/// Each read builds a new instance with opaque white text on an opaque black background. It
	/// repeats the optional-parameter defaults explicitly, so a change to one of those defaults
	/// must be made here too.
	/// </summary>
	internal static ChatAppearanceRecord Default => new(
		FontSize: 16,
		BackgroundAlphaPercent: 100,
		ForegroundColor: Windows.UI.Color.FromArgb(a: 255, r: 255, g: 255, b: 255),
		BackgroundColor: Windows.UI.Color.FromArgb(a: 255, r: 0, g: 0, b: 0),
		FontFamily: PrompterFontFamily.Default,
		LineSpacingPercent: 100,
		MessageSpacingPercent: 100,
		HorizontalMarginPercent: 0,
		VerticalMarginPercent: 0,
		ShowTimestamps: true,
		ShowPlatformBadges: true,
		ShowAlternatingBackgrounds: false,
		ShowOverlay: true,
		BackgroundAlphaPercentForPreview: GlobalDefinitions.PreviewOpacityDefinitions.Default,
		SevenTvEmotesEnabled: false,
		BttvEmotesEnabled: false,
		FfzEmotesEnabled: false,
		AnimatedEmotesEnabled: true
	);
}
