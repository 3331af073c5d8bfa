using Microsoft.UI.Xaml;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Icons;

namespace Obvoto.Prompter.Views.Content.Chat;

/// <summary>
/// x:Bind helpers shared by the chat account and channel rows: a hidden (disabled) row is dimmed,
/// and its eye toggle shows what a click does.
/// </summary>
internal static class ChatRowFormatting
{
    private const double DimmedRowOpacity = 0.4;

    /// <summary>Full opacity for a shown row, dimmed for a hidden one.</summary>
    public static double DimmedOpacity(bool isShown) => isShown ? 1.0 : DimmedRowOpacity;

    /// <summary>The open eye while the row is shown, the crossed-out eye while it is hidden.</summary>
    public static string EyeGlyph(bool isShown) => isShown ? ObvotoIcons.View_Outlined_M : ObvotoIcons.ViewOff_Outlined_M;

    /// <summary>The eye toggle's tooltip and accessible name: the action a click takes.</summary>
    public static string EyeTooltip(bool isShown)
        => LocalizedString.Get(isShown ? "PrompterChannels_Button_Hide" : "PrompterChannels_Button_Show");

    /// <summary>Collapsed when the value is true, visible otherwise (the inverse of a bool binding).</summary>
    public static Visibility VisibleUnless(bool value) => value ? Visibility.Collapsed : Visibility.Visible;
}
