using Windows.System;
using Windows.Win32;
using Windows.Win32.UI.Input.KeyboardAndMouse;

namespace Obvoto.BaseClasses.Core.Shortcuts;

/// <summary>
/// Resolves a printable character for a <see cref="VirtualKey"/> by asking the
/// active keyboard layout, so the label reflects the user's actual layout.
/// </summary>
public sealed class Win32KeyboardLayoutMap : IKeyboardLayoutMap
{
    /// <inheritdoc />
    public char? GetCharacter(VirtualKey key)
    {
        // Thread id 0 asks for the layout of the calling thread.
        var layout = PInvoke.GetKeyboardLayout(0);
        // Only the low word holds the character.
        var result = PInvoke.MapVirtualKeyEx((uint)key, MAP_VIRTUAL_KEY_TYPE.MAPVK_VK_TO_CHAR, layout) & 0xFFFF;
        var c = (char)result;
        // Null, control and whitespace results count as unmapped, so the caller falls back.
        return c != '\0' && !char.IsControl(c) && !char.IsWhiteSpace(c) ? c : null;
    }
}
