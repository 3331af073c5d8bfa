/*
 * Turns a hotkey warning into a localized message, choosing a format resource by warning kind and
 * filling it with the key combination plus one kind-specific value. A null warning or an unhandled
 * kind yields an empty string.
 */
using System.Diagnostics.CodeAnalysis;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal static class HotkeyWarningText
{
    public static string Describe(HotkeyWarning warning, ILocalizationManager localization, bool globalHotkeysEnabled)
    {
        if (warning == null)
        {
            return string.Empty;
        }

        // Reserved and SystemShortcut look up the usage text by appending UsageId to a key prefix.
        // MissingModifier names a scope that depends on globalHotkeysEnabled. Duplicate uses the
        // owner label, or the unnamed-owner text when the label is null or whitespace.
        return warning.Kind switch
        {
            HotkeyWarningKind.Reserved => localization.GetFormatted(
                "Soundboard_Hotkey_Reserved",
                warning.Combination, localization.Get("Soundboard_HotkeyUse_" + warning.UsageId)),

            HotkeyWarningKind.SystemShortcut => localization.GetFormatted(
                "Soundboard_Hotkey_SystemShortcut",
                warning.Combination, localization.Get("Soundboard_HotkeyUse_" + warning.UsageId)),

            HotkeyWarningKind.MissingModifier => localization.GetFormatted(
                "Soundboard_Hotkey_NoModifier",
                warning.Combination, localization.Get(globalHotkeysEnabled ? "Soundboard_Hotkey_ScopeEverywhere" : "Soundboard_Hotkey_ScopeWaveLink")),

            HotkeyWarningKind.Duplicate => localization.GetFormatted(
                "Soundboard_Hotkey_Duplicate",
                warning.Combination, string.IsNullOrWhiteSpace(warning.OwnerLabel) ? localization.Get("Soundboard_Hotkey_DuplicateUnnamedOwner") : warning.OwnerLabel),

            _ => string.Empty,
        };
    }
}
