using System;

using Windows.System;
using Windows.Win32;
using Windows.Win32.UI.Input.KeyboardAndMouse;

using Obvoto.BaseClasses.API.Interfaces;
using Obvoto.BaseClasses.Core.Common;
using Obvoto.BaseClasses.Core.Plugin.Lifecycle;

namespace Obvoto.BaseClasses.Core.Shortcuts;

/// <summary>
/// Win32 keyboard-layout-backed implementation of <see cref="IKeyboardLayoutMap"/>.
/// </summary>
/// <remarks>
/// Returns the base character of a key on the current thread's keyboard
/// layout, as given by <c>MapVirtualKeyEx(key, MAPVK_VK_TO_CHAR)</c>, or
/// <c>null</c> when that character is zero, a control character or
/// whitespace.
/// </remarks>
public sealed class Win32KeyboardLayoutMap : IKeyboardLayoutMap {
  public char? GetCharacter(VirtualKey key) {
    // Thread id zero means the calling thread's active layout.
    HKL hkl = PInvoke.GetKeyboardLayout(0);
    // The character sits in the low word; masking also drops the dead-key flag in the top bit.
    char c = (char)(PInvoke.MapVirtualKeyEx((uint)key, MAP_VIRTUAL_KEY_TYPE.MAPVK_VK_TO_CHAR, hkl) & 0xFFFFu);
    return c != 0 && !char.IsControl(c) && !char.IsWhiteSpace(c) ? c : null;
  }
}
