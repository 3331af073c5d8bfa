namespace Obvoto.Prompter.Configuration;

using System.Text.Json.Serialization;

using Obvoto.Prompter.Helpers;
using Windows.UI;

/// <summary>
/// Persisted appearance settings for script text.
/// Stores the display properties that apply to the prompter text area.
/// </summary>
/// <param name="FontSize">Font size in points for script text.</param>
/// <param name="HorizontalMarginPercent">Horizontal text margin as a percentage of device width.</param>
/// <param name="BackgroundAlphaPercent">Background opacity as an integer percentage from 0 to 100.</param>
/// <param name="ForegroundColor">Foreground text color.</param>
/// <param name="BackgroundColor">Background fill color.</param>
/// <param name="FontFamily">Font family name for script text.</param>
/// <param name="LineSpacingPercent">Line spacing percentage relative to font size.</param>
/// <param name="ParagraphSpacingPercent">Paragraph spacing percentage relative to font size.</param>
/// <param name="VerticalMarginPercent">Vertical text margin as a percentage of device height.</param>
/// <param name="BackgroundAlphaPercentForPreview">Background opacity used for the settings preview as an integer percentage from 0 to 100.</param>
internal record ScriptAppearanceRecord(
	int FontSize,
	int HorizontalMarginPercent,
	int BackgroundAlphaPercent,
	[property: JsonConverter(typeof(ColorJsonConverter))]
	Color ForegroundColor,
	[property: JsonConverter(typeof(ColorJsonConverter))]
	Color BackgroundColor,
	string FontFamily,
	int LineSpacingPercent,
	int ParagraphSpacingPercent,
	int VerticalMarginPercent,
	int BackgroundAlphaPercentForPreview = 50)
{
	/// <summary>
	/// A new record is built on every access, so callers never share one instance. Because records
	/// compare by value, two reads are still equal. The colours are opaque white text on an opaque
	/// black background. An empty FontFamily string is kept as it stands here and is not replaced
	/// with a named font. BackgroundAlphaPercentForPreview also defaults to 50 in the constructor.
	/// Saved data written before that member existed can still be read as long as the deserializer
	/// applies constructor defaults.
	/// </summary>
	internal static ScriptAppearanceRecord Default => new(
		FontSize: 30,
		HorizontalMarginPercent: 4,
		BackgroundAlphaPercent: 100,
		ForegroundColor: Color.FromArgb(255, 255, 255, 255),
		BackgroundColor: Color.FromArgb(255, 0, 0, 0),
		FontFamily: string.Empty,
		LineSpacingPercent: 100,
		ParagraphSpacingPercent: 100,
		VerticalMarginPercent: 4,
		BackgroundAlphaPercentForPreview: 50);
}
