/*
 * Builds readable shortcut labels by joining any Ctrl, Shift and Alt prefixes, always in that
 * order, to a key name. The key name comes from the first match among a fixed name table, the
 * number pad digit range, a number pad operator table, and the injected layout map, and falls back
 * to the enum member name.
 */
using System.Collections.Generic;
using Windows.System;

namespace Obvoto.BaseClasses.Core.Shortcuts;

/// <summary>Formats a <see cref="ShortcutBinding"/> into a human-readable label.</summary>
public sealed class ShortcutDisplayFormatter : IShortcutDisplayFormatter
{
    /// <summary>
    /// Set once by the constructor; consulted only for number pad operators and keys missing from
    /// the name table.
    /// </summary>
    private IKeyboardLayoutMap _layoutMap;
    public ShortcutDisplayFormatter(IKeyboardLayoutMap layoutMap)
    {
        _layoutMap = layoutMap;
    }
    /// <inheritdoc />
    public string Format(ShortcutBinding binding)
    {
        // A binding without a key yields an empty label, not a bare modifier prefix.
        if (binding.Key == VirtualKey.None)
        {
            return string.Empty;
        }

        // The prefix order is fixed by the sequence of checks, so Ctrl, Alt and A show as
        // "Ctrl+Alt+A" if the layout map gives 'a'.
        var prefix = string.Empty;
        if (binding.Ctrl)
        {
            prefix += "Ctrl+";
        }

        if (binding.Shift)
        {
            prefix += "Shift+";
        }

        if (binding.Alt)
        {
            prefix += "Alt+";
        }

        return prefix + FormatKey(binding.Key);
    }

    /// <inheritdoc />
    public string FormatKey(VirtualKey key)
    {
        if (NamedKeys.TryGetValue(key, out var named))
        {
            return named;
        }

        if (key >= VirtualKey.NumberPad0 && key <= VirtualKey.NumberPad9)
        {
            // The range check relies on consecutive enum values, so NumberPad3 minus NumberPad0
            // gives "Num 3".
            return $"Num {(int)key - (int)VirtualKey.NumberPad0}";
        }

        if (NumberPadOperators.TryGetValue(key, out var operatorChar))
        {
            // The layout map's character wins, and the table character is used when the map
            // returns null.
            return $"Num {_layoutMap.GetCharacter(key) ?? operatorChar}";
        }

        var mapped = _layoutMap.GetCharacter(key);
        if (mapped.HasValue)
        {
            // Upper-casing makes 'a' display as "A".
            return char.ToUpperInvariant(mapped.Value).ToString();
        }

        // Keys with no name and no mapped character fall back to their enum member name.
        return key.ToString();
    }

    private static readonly Dictionary<VirtualKey, string> NamedKeys = new()
    {
        [VirtualKey.Back] = "Backspace",
        [VirtualKey.Tab] = "Tab",
        [VirtualKey.Clear] = "Clear",
        [VirtualKey.Enter] = "Enter",
        [VirtualKey.Pause] = "Pause",
        [VirtualKey.CapitalLock] = "Caps Lock",
        [VirtualKey.Escape] = "Esc",
        [VirtualKey.Space] = "Space",
        [VirtualKey.PageUp] = "Page Up",
        [VirtualKey.PageDown] = "Page Down",
        [VirtualKey.End] = "End",
        [VirtualKey.Home] = "Home",
        [VirtualKey.Left] = "Left",
        [VirtualKey.Up] = "Up",
        [VirtualKey.Right] = "Right",
        [VirtualKey.Down] = "Down",
        [VirtualKey.Snapshot] = "Print Screen",
        [VirtualKey.Insert] = "Insert",
        [VirtualKey.Delete] = "Delete",
        [VirtualKey.Application] = "Menu",
        [VirtualKey.NumberKeyLock] = "Num Lock",
        [VirtualKey.Scroll] = "Scroll Lock",
    };

    /// <summary>
    /// These are fallback characters for number pad operators when the layout map returns null.
    /// </summary>
    private static readonly Dictionary<VirtualKey, char> NumberPadOperators = new()
    {
        [VirtualKey.Multiply] = '*',
        [VirtualKey.Add] = '+',
        [VirtualKey.Subtract] = '-',
        [VirtualKey.Decimal] = '.',
        [VirtualKey.Divide] = '/',
    };
}
