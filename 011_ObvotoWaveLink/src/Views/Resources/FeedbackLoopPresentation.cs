using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace Obvoto.WaveLink.Views.Resources;

/// <summary>
/// Shared unsafe-loop UI copy and row/label presentation for cast and effects-chain rows.
/// </summary>
public static class FeedbackLoopPresentation
{
    /// <summary>
    /// Blocked rows are drawn at half opacity; ApplyToRow restores 1.0 when the reason is cleared.
    /// </summary>
    private const double BlockedRowOpacity = 0.5;

    /// <summary>
    /// No-target text for picker and cast list.
    /// </summary>
    public static string CannotAddText => LocalizedString.Get("WaveCast_FeedbackLoop_CannotAdd");

    /// <summary>
    /// No-target text for the send control.
    /// </summary>
    public static string CannotSendText => LocalizedString.Get("WaveCast_FeedbackLoop_CannotSend");

    /// <summary>
    /// Returns null when not blocked so the result can go straight into ApplyToRow, where null
    /// means an active row.
    /// </summary>
    public static string CannotAddIf(bool isBlocked)
    {
        return isBlocked ? CannotAddText : null;
    }

    /// <summary>
    /// Effects-chain blocked-state explanation when the cast uses the source's stream but
    /// the source's receive stream is paused. Returns null when there is no source.
    /// </summary>
    public static string StreamPaused(string sourceDisplayName)
    {
        // Null name yields null, which ApplyToRow treats as not blocked.
        return sourceDisplayName == null
            ? null
            : LocalizedString.GetFormatted("WaveCast_FeedbackLoop_StreamPaused", sourceDisplayName);
    }

    /// <summary>
    /// Dims a row container and attaches the reason as a tooltip and accessibility hint.
    /// Pass null to clear the blocked state back to a fully active row.
    /// </summary>
    public static void ApplyToRow(SelectorItem container, string blockedReason)
    {
        container.Opacity = blockedReason == null ? 1.0 : BlockedRowOpacity;
        // The tooltip gets null when unblocked, which removes any earlier tooltip.
        ToolTipService.SetToolTip(container, blockedReason);
        // Help text is set to an empty string rather than null when the row is not blocked.
        AutomationProperties.SetHelpText(container, blockedReason ?? string.Empty);
    }
}
