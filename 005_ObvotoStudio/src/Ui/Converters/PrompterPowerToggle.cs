using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.Studio.Ui.Converters;

/// <summary>
/// The look of a prompter's power toggle in the sidebar: a dimmed icon while the prompter is
/// off, the power glyph on the button and a tooltip that says what a click does.
/// </summary>
internal static class PrompterPowerToggle
{
    private const double PoweredOffIconOpacity = 0.4;
    private const string PowerGlyph = "\uE7E8";

    public static double IconOpacity(bool isPoweredOn) => isPoweredOn ? 1.0 : PoweredOffIconOpacity;

    public static string ButtonGlyph(bool isPoweredOn) => PowerGlyph;

    public static string ButtonToolTip(bool isPoweredOn) =>
        LocalizedString.Get(isPoweredOn ? "Prompter_Power_TurnOff" : "Prompter_Power_TurnOn");
}
