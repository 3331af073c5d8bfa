using System.Text.Json.Serialization;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Rendering;
using Windows.UI;

namespace Obvoto.Prompter.Configuration;

/// <summary>
/// Immutable record representing chat-specific appearance settings.
/// Used for font, color, and layout customization in chat mode.
/// Similar to ScriptAppearanceRecord, but tailored for chat display.
/// </summary>
internal record ChatAppearanceRecord(
    int FontSize,
    int BackgroundAlphaPercent,
    [property: JsonConverter(typeof(ColorJsonConverter))] Color ForegroundColor,
    [property: JsonConverter(typeof(ColorJsonConverter))] Color BackgroundColor,
    PrompterFontFamily FontFamily,
    int LineSpacingPercent,
    int MessageSpacingPercent,
    int HorizontalMarginPercent,
    int VerticalMarginPercent,
    int BackgroundAlphaPercentForPreview = 50)
{
    /// <summary>
    /// Default chat appearance record, suitable for standard chat display.
    /// </summary>
    internal static ChatAppearanceRecord Default => new(
        FontSize: 16,
        BackgroundAlphaPercent: 100,
        ForegroundColor: Color.FromArgb(255, 255, 255, 255),
        BackgroundColor: Color.FromArgb(255, 0, 0, 0),
        FontFamily: PrompterFontFamily.Default,
        LineSpacingPercent: 100,
        MessageSpacingPercent: 100,
        HorizontalMarginPercent: 0,
        VerticalMarginPercent: 0,
        BackgroundAlphaPercentForPreview: 50);
}
