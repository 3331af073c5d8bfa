/*
 * Static helpers called from x:Bind in the audio-flow view turn node and issue state into labels,
 * brushes, glyphs, opacity and visibility values. Most text comes from LocalizedString keys, and
 * percentages use the "P0" format. The mute and colorize brushes are looked up once from
 * Application.Current.Resources and kept in static fields, so every later call reuses the first
 * instance it found. The three icon-visibility methods split the nodes between them: when showIcon
 * is true, exactly one of the channel icon, the software-app icon or the glyph is visible, and
 * when it is false, all three are collapsed.
 */
using System;
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Obvoto.WaveLink.ViewModels.AudioFlow;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Windows.UI;

namespace Obvoto.WaveLink.Views.Navigation;

/// <summary>
/// x:Bind methods used by <c>AudioFlowView.xaml</c>.
/// </summary>
internal static class AudioFlowFormatters
{
    /// <summary>
    /// Each cache starts null and is filled by ??= on its first request, so a brush is resolved
    /// only when a node first needs it.
    /// </summary>
    private static Brush? _dangerBrush;
    private static Brush? _defaultBrush;
    private static Brush? _grayscaleBrush;
    private static SolidColorBrush? _transparentBrush;
    private static SolidColorBrush? _monochromeOverlayBrush;

    public static Brush GetMutedIconForeground(bool isMuted)
    {
        if (isMuted)
            return _dangerBrush ??= (Brush)Application.Current.Resources["button-danger-content-color-brush"];

        return _defaultBrush ??= (Brush)Application.Current.Resources["TextFillColorPrimaryBrush"];
    }

    /// <summary>
    /// This inverts the flag so the view can bind a grayscale switch straight to the colorized
    /// state.
    /// </summary>
    public static bool FormatGrayscale(bool isColorized) => !isColorized;

    public static Brush GetGlyphIconForeground(bool isMuted, bool isColorized)
    {
        // Grayscale wins over mute: a non-colorized node gets the disabled brush even when isMuted
        // is true, and only colorized nodes fall through to the mute colors.
        if (!isColorized)
            return _grayscaleBrush ??= (Brush)Application.Current.Resources["TextFillColorDisabledBrush"];

        return GetMutedIconForeground(isMuted);
    }

    public static Brush GetImageMonochromeOverlay(bool isColorized)
    {
        // An alpha of 180 out of 255 covers about 71 percent of the image with dark gray, while
        // colorized images get a transparent brush that leaves them unchanged.
        if (!isColorized)
            return _monochromeOverlayBrush ??= new SolidColorBrush(Color.FromArgb(180, 30, 30, 30));

        return _transparentBrush ??= new SolidColorBrush(Colors.Transparent);
    }

    /// <summary>
    /// The text comes from the column and status; channel nodes take their own branch before any of
    /// the status checks below.
    /// </summary>
    public static string FormatNodeSubText(
        AudioFlowNodeStatus status,
        AudioFlowColumnType column,
        AudioFlowInputType inputType,
        float volume,
        int activeChannelCount,
        bool showInMixVolume,
        float inMixVolume,
        bool inMixMuted)
    {
        // For channels, only Muted replaces the volume text. NotPresent and Empty still show the
        // percentage, for example a volume of 0.8 formats as 80 percent.
        if (column == AudioFlowColumnType.Channel)
        {
            var channelVolumePart = status == AudioFlowNodeStatus.Muted
                ? LocalizedString.Get("AudioFlow_Node_Muted")
                : volume.ToString("P0");

            // The in-mix part is shown only on request, and then it is joined to the channel part
            // rather than replacing it.
            if (!showInMixVolume)
                return channelVolumePart;

            var inMixPart = inMixMuted
                ? LocalizedString.Get("AudioFlow_Node_MutedInMix")
                : LocalizedString.GetFormatted("AudioFlow_Node_InMixVolume", inMixVolume.ToString("P0"));

            // For example, a channel volume of 0.8 and an in-mix volume of 0.5 give the two
            // percentages joined by a middle dot, or the muted-in-mix label in place of the second
            // part.
            return channelVolumePart + " · " + inMixPart;
        }

        // No-Input channel inputs have nothing to show — keep the sub-text empty
        // so the node reads as an empty slot rather than a routable channel.
        if (column == AudioFlowColumnType.Input && inputType == AudioFlowInputType.NoInput)
            return string.Empty;

        // Statuses are checked in the order Muted, NotPresent, Empty, so a node shows only the
        // first status that matches.
        if (status == AudioFlowNodeStatus.Muted)
            return LocalizedString.Get("AudioFlow_Node_Muted");

        if (status == AudioFlowNodeStatus.NotPresent)
            return LocalizedString.Get("AudioFlow_Node_NotPresent");

        if (status == AudioFlowNodeStatus.Empty)
            return LocalizedString.Get("AudioFlow_Node_Empty");

        // Input nodes show a software or hardware label instead of a volume. Soundboard inputs
        // count as software, and any other input type gets the hardware label. Mix and output
        // nodes share the volume format.
        return column switch
        {
            AudioFlowColumnType.Input => inputType == AudioFlowInputType.Software
                                          || inputType == AudioFlowInputType.Soundboard
                ? LocalizedString.Get("AudioFlow_Node_Software")
                : LocalizedString.Get("AudioFlow_Node_Hardware"),
            AudioFlowColumnType.Mix => LocalizedString.GetFormatted("AudioFlow_Node_Volume", volume.ToString("P0")),
            AudioFlowColumnType.Output => LocalizedString.GetFormatted("AudioFlow_Node_Volume", volume.ToString("P0")),
            _ => string.Empty,
        };
    }

    /// <summary>
    /// Hide the sub-text row for empty channel inputs.
    /// </summary>
    public static Visibility FormatSubTextVisibility(
        AudioFlowColumnType column,
        AudioFlowInputType inputType) =>
        column == AudioFlowColumnType.Input && inputType == AudioFlowInputType.NoInput
            ? Visibility.Collapsed
            : Visibility.Visible;

    /// <summary>
    /// A NoInput slot reuses the same label as the Empty status. Soundboard inputs always get the
    /// fixed soundboard title, and the given name is ignored.
    /// </summary>
    public static string FormatNodeName(string name, AudioFlowInputType inputType) => inputType switch
    {
        // Empty input slot
        AudioFlowInputType.NoInput => LocalizedString.Get("AudioFlow_Node_Empty"),
        AudioFlowInputType.Soundboard => LocalizedString.Get("Soundboard_Title"),
        _ => name
    };

    /// <summary>
    /// Issue types not listed here get an empty title.
    /// </summary>
    public static string FormatIssueTitle(AudioFlowIssueType issueType) => issueType switch
    {
        AudioFlowIssueType.MutedChannel => LocalizedString.Get("AudioFlow_Issue_ChannelMuted_Title"),
        AudioFlowIssueType.MutedInMix => LocalizedString.Get("AudioFlow_Issue_MutedInMix_Title"),
        AudioFlowIssueType.MutedMix => LocalizedString.Get("AudioFlow_Issue_MixMuted_Title"),
        AudioFlowIssueType.MutedOutput => LocalizedString.Get("AudioFlow_Issue_OutputMuted_Title"),
        AudioFlowIssueType.UnroutedChannel => LocalizedString.Get("AudioFlow_Issue_UnroutedChannel_Title"),
        _ => string.Empty,
    };

    /// <summary>
    /// Only MutedInMix uses secondaryName, and a null one is replaced with an empty string. The
    /// other issue types format just relatedName.
    /// </summary>
    public static string FormatIssueDescription(AudioFlowIssueType issueType, string? relatedName, string? secondaryName) => issueType switch
    {
        AudioFlowIssueType.MutedChannel => LocalizedString.GetFormatted("AudioFlow_Issue_ChannelMuted_Description", relatedName),
        AudioFlowIssueType.MutedInMix => LocalizedString.GetFormatted("AudioFlow_Issue_MutedInMix_Description", relatedName, secondaryName ?? string.Empty),
        AudioFlowIssueType.MutedMix => LocalizedString.GetFormatted("AudioFlow_Issue_MixMuted_Description", relatedName),
        AudioFlowIssueType.MutedOutput => LocalizedString.GetFormatted("AudioFlow_Issue_OutputMuted_Description", relatedName),
        AudioFlowIssueType.UnroutedChannel => LocalizedString.GetFormatted("AudioFlow_Issue_UnroutedChannel_Description", relatedName),
        _ => string.Empty,
    };

    /// <summary>
    /// A dimmed node drops to 30 percent opacity, and all others stay fully opaque.
    /// </summary>
    public static double FormatNodeOpacity(bool isDimmed) => isDimmed ? 0.3 : 1.0;

    /// <summary>
    /// Mix nodes take their glyph from mixIconId and ignore volume and mute. Because inputType
    /// defaults to Hardware, an Input-column call that leaves it out gets the microphone glyph.
    /// </summary>
    public static string FormatIconGlyph(float volume, bool isMuted, AudioFlowColumnType column, Guid mixIconId, AudioFlowInputType inputType = AudioFlowInputType.Hardware)
    {
        if (column == AudioFlowColumnType.Mix)
            return Obvoto.WaveLink.Views.Resources.Converters.Converters.IconIdToGlyph(mixIconId);

        // Hardware-input channels show a microphone glyph, slashed while muted,
        // so the user can read state at a glance.
        if (column == AudioFlowColumnType.Input && inputType == AudioFlowInputType.Hardware)
            return isMuted ? "\uEE70" : "\uEE6C";

        // Channels, outputs and non-hardware inputs get a glyph that MuteIconConverter picks from
        // the volume and mute state.
        return MuteIconConverter.Convert(volume, isMuted);
    }

    /// <summary>
    /// Unrouted channels have a glyph of their own, and every other issue type shares the default
    /// one.
    /// </summary>
    public static string FormatIssueIconGlyph(AudioFlowIssueType issueType) => issueType switch
    {
        AudioFlowIssueType.UnroutedChannel => "\uEF90",
        _ => "\uF08E"
    };

    /// <summary>
    /// Unlike the cached brushes above, this resource is looked up on every call. Unrouted channels
    /// get a neutral fill, and all other issues get the critical background.
    /// </summary>
    public static Brush FormatIssueIconBackground(AudioFlowIssueType issueType) => issueType switch
    {
        AudioFlowIssueType.UnroutedChannel => (Brush)Application.Current.Resources["ControlFillColorSecondaryBrush"],
        _ => (Brush)Application.Current.Resources["SystemFillColorCriticalBackgroundBrush"]
    };

    /// <summary>
    /// The foreground follows the same split as the background: neutral primary text for unrouted
    /// channels and critical color for all others.
    /// </summary>
    public static Brush FormatIssueIconForeground(AudioFlowIssueType issueType) => issueType switch
    {
        AudioFlowIssueType.UnroutedChannel => (Brush)Application.Current.Resources["TextFillColorPrimaryBrush"],
        _ => (Brush)Application.Current.Resources["SystemFillColorCriticalBrush"]
    };

    /// <summary>Channel column nodes and soundboard inputs.</summary>
    public static Visibility FormatChannelIconVisibility(AudioFlowColumnType column, AudioFlowInputType inputType, bool showIcon) =>
        showIcon && (column == AudioFlowColumnType.Channel || (column == AudioFlowColumnType.Input && inputType == AudioFlowInputType.Soundboard))
            ? Visibility.Visible
            : Visibility.Collapsed;

    /// <summary>Software inputs — show the app's icon instead of a channel avatar.</summary>
    public static Visibility FormatSoftwareInputIconVisibility(AudioFlowColumnType column, AudioFlowInputType inputType, bool showIcon) =>
        showIcon && column == AudioFlowColumnType.Input && inputType == AudioFlowInputType.Software
            ? Visibility.Visible
            : Visibility.Collapsed;

    /// <summary>Mix and output glyphs, plus the glyph of the remaining inputs.</summary>
    public static Visibility FormatGlyphIconVisibility(AudioFlowColumnType column, AudioFlowInputType inputType, bool showIcon) =>
        !showIcon || column == AudioFlowColumnType.Channel
            || (column == AudioFlowColumnType.Input
                && inputType is AudioFlowInputType.Software or AudioFlowInputType.Soundboard)
            ? Visibility.Collapsed
            : Visibility.Visible;
}
