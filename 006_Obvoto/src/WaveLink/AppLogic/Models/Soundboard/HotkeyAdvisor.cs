using System;
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>A soft warning about a hotkey combination. Never a hard validation error — the user may keep the combination.</summary>
/// <param name="Kind">Why the warning was raised.</param>
/// <param name="Combination">Human-readable combination for copy interpolation, e.g. <c>Ctrl+Alt+S</c>; empty for empty combinations.</param>
/// <param name="UsageId">The usage ID for the kind, or <c>null</c> when none exists.</param>
/// <param name="OwnerLabel">Name of the other pad that already uses the combination, for duplicate warnings.</param>
public sealed record HotkeyWarning(HotkeyWarningKind Kind, string Combination, string? UsageId = null, string? OwnerLabel = null);

/// <summary>Inspects hotkey combinations against well-known conflict sets and other pad bindings.</summary>
/// <remarks>Pure static logic. Strings here are raw usage IDs, not localized text.</remarks>
public static class SystemHotkeyAdvisor
{
    // Virtual-key codes:
    // VK_TAB 9, VK_ESCAPE 27, VK_SPACE 32, VK_PRINTSCREEN 44, VK_DELETE 46,
    // VK_F1 112, VK_F2 113, VK_F4 115, VK_F5 116, VK_F11 122.
    // Matching is exact-modifier: Ctrl+C does not conflict with Ctrl+Shift+C.
    private const int VkTab = 9;
    private const int VkEscape = 27;
    private const int VkSpace = 32;
    private const int VkPrintScreen = 44;
    private const int VkDelete = 46;
    private const int VkF1 = 112;
    private const int VkF2 = 113;
    private const int VkF4 = 115;
    private const int VkF5 = 116;
    private const int VkF11 = 122;

    /// <summary>
    /// Keys are exact (Ctrl, Shift, Alt, Key) tuples, so every modifier combination that should
    /// warn needs its own entry.
    /// </summary>
    private static readonly Dictionary<(bool Ctrl, bool Shift, bool Alt, int Key), string> ReservedShortcuts = new()
    {
        [(true, false, true, VkDelete)] = "SecurityOptions",
        [(true, true, false, VkEscape)] = "TaskManager",
        [(true, false, false, VkEscape)] = "StartMenu",
        [(false, false, true, VkTab)] = "SwitchWindows",
        [(false, false, true, VkEscape)] = "CycleWindows",
        [(false, false, true, VkF4)] = "CloseWindow",
        [(false, false, true, VkSpace)] = "WindowMenu"
    };

    /// <summary>
    /// Redo appears twice, under Ctrl+Y and Ctrl+Shift+Z, so one usage ID can map from several
    /// chords.
    /// </summary>
    private static readonly Dictionary<(bool Ctrl, bool Shift, bool Alt, int Key), string> CommonShortcuts = new()
    {
        [(true, false, false, 65)] = "SelectAll",
        [(true, false, false, 67)] = "Copy",
        [(true, false, false, 70)] = "Find",
        [(true, false, false, 78)] = "New",
        [(true, false, false, 79)] = "Open",
        [(true, false, false, 80)] = "Print",
        [(true, false, false, 82)] = "Reload",
        [(true, false, false, 83)] = "Save",
        [(true, false, false, 84)] = "NewTab",
        [(true, false, false, 86)] = "Paste",
        [(true, false, false, 87)] = "CloseTab",
        [(true, false, false, 88)] = "Cut",
        [(true, false, false, 89)] = "Redo",
        [(true, false, false, 90)] = "Undo",
        [(true, true, false, 78)] = "NewWindow",
        [(true, true, false, 83)] = "SaveAs",
        [(true, true, false, 84)] = "ReopenTab",
        [(true, true, false, 90)] = "Redo",
        [(true, false, false, VkF4)] = "CloseDocument",
        [(false, false, false, VkF1)] = "Help",
        [(false, false, false, VkF2)] = "Rename",
        [(false, false, false, VkF5)] = "Refresh",
        [(false, false, false, VkF11)] = "FullScreen"
    };

    /// <summary>Inspects one combination for a system-hotkey conflict.</summary>
    /// <returns>A warning, or <c>null</c> when the combination looks safe or is the empty binding.</returns>
    public static HotkeyWarning? Inspect(HotkeyBinding? hotkey)
    {
        if (hotkey is null || hotkey.IsEmpty)
        {
            return null;
        }

        var combination = hotkey.DisplayString;
        var chord = (hotkey.Ctrl, hotkey.Shift, hotkey.Alt, hotkey.Key);

        // Print Screen is flagged whatever the modifiers, so this check comes before the
        // exact-chord lookups, which would miss Ctrl+PrintScreen and similar.
        if (hotkey.Key == VkPrintScreen)
        {
            return new HotkeyWarning(HotkeyWarningKind.Reserved, combination, UsageId: "ScreenCapture");
        }

        // Reserved chords are checked before common ones, so a chord in both sets reports
        // Reserved.
        if (ReservedShortcuts.TryGetValue(chord, out var reservedUsageId))
        {
            return new HotkeyWarning(HotkeyWarningKind.Reserved, combination, UsageId: reservedUsageId);
        }

        if (CommonShortcuts.TryGetValue(chord, out var commonUsageId))
        {
            return new HotkeyWarning(HotkeyWarningKind.SystemShortcut, combination, UsageId: commonUsageId);
        }

        // Only a bare key with no modifier reaches this; a bare F1, F2, F5 or F11 was already
        // reported as a common shortcut above.
        if (!hotkey.Ctrl && !hotkey.Shift && !hotkey.Alt)
        {
            return new HotkeyWarning(HotkeyWarningKind.MissingModifier, combination);
        }

        return null;
    }

    /// <summary>Index of an earlier pad that uses the same combination as the one at <paramref name="padIndex"/>.</summary>
    /// <returns>The lowest earlier index with an equal non-empty binding, or <c>-1</c> when there is no duplicate.</returns>
    public static int FindConflictingPadIndex(IReadOnlyList<HotkeyBinding> bindings, int padIndex)
    {
        // An out-of-range index yields "no duplicate" rather than throwing.
        if (padIndex < 0 || padIndex >= bindings.Count)
        {
            return -1;
        }

        var candidate = bindings[padIndex];
        if (candidate is null || candidate.IsEmpty)
        {
            return -1;
        }

        // Only earlier pads are scanned, so of two equal bindings only the later one reports a
        // conflict, and it points at the first owner.
        for (var i = 0; i < padIndex; i++)
        {
            var other = bindings[i];
            // Empty bindings never count as duplicates of each other, so many unassigned pads
            // raise no warnings.
            if (other is not null && !other.IsEmpty && other.Equals(candidate))
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>Builds the duplicate warning for a combination already used by another pad.</summary>
    /// <param name="hotkey">The duplicated combination.</param>
    /// <param name="ownerLabel">Name of the pad that already uses the combination.</param>
    public static HotkeyWarning DuplicateAssignment(HotkeyBinding hotkey, string ownerLabel) =>
        new(HotkeyWarningKind.Duplicate, hotkey.DisplayString, UsageId: null, OwnerLabel: ownerLabel);
}
