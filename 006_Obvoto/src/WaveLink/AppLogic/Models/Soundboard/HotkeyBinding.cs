/*
 * Holds one keyboard shortcut as a key code plus Ctrl, Shift and Alt flags, turns it into readable
 * text, and compares bindings by value. A key of 0 marks an unbound shortcut. Equality and hashing
 * both use all four fields.
 */
namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>
/// Represents a keyboard hotkey binding with modifier keys.
/// </summary>
public class HotkeyBinding
{
    public int Key { get; set; }
    public bool Ctrl { get; set; }
    public bool Shift { get; set; }
    public bool Alt { get; set; }

    /// <summary>
    /// Modifiers do not count here, so a binding with only Ctrl set is still empty and displays as
    /// an empty string.
    /// </summary>
    public bool IsEmpty => Key == 0;

    public string DisplayString
    {
        get
        {
            if (IsEmpty) return string.Empty;
            var parts = new List<string>();
            // Modifiers always appear in the order Ctrl, Alt, Shift. For example, Ctrl and Shift
            // with key 0x41 give "Ctrl + Shift + A".
            if (Ctrl) parts.Add("Ctrl");
            if (Alt) parts.Add("Alt");
            if (Shift) parts.Add("Shift");
            parts.Add(GetKeyName(Key));
            return string.Join(" + ", parts);
        }
    }

    public override bool Equals(object? obj)
    {
        if (obj is not HotkeyBinding other) return false;
        return Key == other.Key && Ctrl == other.Ctrl && Shift == other.Shift && Alt == other.Alt;
    }

    /// <summary>
    /// Hashes the same four fields that Equals compares, so equal bindings land together in sets
    /// and dictionaries.
    /// </summary>
    public override int GetHashCode() => (Key, Ctrl, Shift, Alt).GetHashCode();

    /// <summary>
    /// Digit and letter codes print as their own character. Function keys count from 0x70 as F1, so
    /// 0x75 gives "F6". An unlisted code shows as Key(n) in decimal.
    /// </summary>
    private static string GetKeyName(int virtualKey) => virtualKey switch
    {
        >= 0x30 and <= 0x39 => ((char)virtualKey).ToString(),
        >= 0x41 and <= 0x5A => ((char)virtualKey).ToString(),
        >= 0x60 and <= 0x69 => $"Num {virtualKey - 0x60}",
        >= 0x70 and <= 0x87 => $"F{virtualKey - 0x6F}",
        0x20 => "Space",
        0x0D => "Enter",
        0x1B => "Esc",
        0x09 => "Tab",
        0x08 => "Backspace",
        0x2E => "Delete",
        0x24 => "Home",
        0x23 => "End",
        0x21 => "Page Up",
        0x22 => "Page Down",
        0x25 => "Left",
        0x26 => "Up",
        0x27 => "Right",
        0x28 => "Down",
        0x6A => "Num *",
        0x6B => "Num +",
        0x6D => "Num -",
        0x6E => "Num .",
        0x6F => "Num /",
        0xBD => "-",
        0xBB => "=",
        0xDB => "[",
        0xDD => "]",
        0xDC => "\\",
        0xBA => ";",
        0xDE => "'",
        0xBC => ",",
        0xBE => ".",
        0xBF => "/",
        0xC0 => "`",
        _ => $"Key({virtualKey})",
    };
}
