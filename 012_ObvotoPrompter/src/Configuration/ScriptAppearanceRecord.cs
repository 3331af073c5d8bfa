using System.Text.Json.Serialization;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Rendering;
using Windows.UI;

namespace Obvoto.Prompter.Configuration;

/// <summary>
/// Immutable record representing script-specific appearance settings.
/// Used for font, color, and layout customization per prompter type.
/// </summary>
internal record ScriptAppearanceRecord(
    int FontSize,
    int HorizontalMarginPercent,
    int BackgroundAlphaPercent,
    [property: JsonConverter(typeof(ColorJsonConverter))] Color ForegroundColor,
    [property: JsonConverter(typeof(ColorJsonConverter))] Color BackgroundColor,
    string FontFamily,
    int LineSpacingPercent,
    int ParagraphSpacingPercent,
    int VerticalMarginPercent,
    int BackgroundAlphaPercentForPreview = GlobalDefinitions.PreviewOpacityDefinitions.Default)
{
    // Font size constants for different prompter types
    internal const int DeskFontSize = 40;
    /// <summary>
    /// Used by DefaultFor only for the Prompter XL model, which gets twice the desk size (80
    /// vs 40) with every other desk default kept. The model is checked only when the prompter type
    /// is not VirtualPrompter; a virtual prompter always gets the 40 size with zero vertical
    /// margin, and a null or other model gets the plain desk defaults.
    /// </summary>
    internal const int RoomFontSize = 80;

    /// <summary>
    /// Default record for Obvoto Desk device.
    /// </summary>
    private static ScriptAppearanceRecord DeskDefault => new(
        FontSize: DeskFontSize,
        HorizontalMarginPercent: 4,
        BackgroundAlphaPercent: 100,
        ForegroundColor: Color.FromArgb(255, 255, 255, 255),
        BackgroundColor: Color.FromArgb(255, 0, 0, 0),
        FontFamily: string.Empty,
        LineSpacingPercent: 100,
        ParagraphSpacingPercent: 100,
        VerticalMarginPercent: 4,
        BackgroundAlphaPercentForPreview: GlobalDefinitions.PreviewOpacityDefinitions.Default);

    /// <summary>
    /// The default of a physical prompter of no known model, which the appearance panel resets to.
    /// </summary>
    internal static ScriptAppearanceRecord Default => DefaultFor(PrompterType.PhysicalPrompter, null);

    /// <summary>
    /// Returns the default record based on the type of prompter.
    /// </summary>
    internal static ScriptAppearanceRecord DefaultFor(PrompterType prompterType, PROMPTER_DEVICE_TYPE? prompterModel) =>
        prompterType switch
        {
            PrompterType.VirtualPrompter => DeskDefault with { VerticalMarginPercent = 0 },
            _ => prompterModel switch
            {
                PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER_XL => DeskDefault with { FontSize = RoomFontSize },
                _ => DeskDefault
            }
        };
}
