using System;

namespace Windows.Win32.UI.Input.KeyboardAndMouse;

/// <summary>
/// Modifiers combine with bitwise OR; for example MOD_CONTROL | MOD_SHIFT gives 0x0006.
/// </summary>
[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum HOT_KEY_MODIFIERS : uint
{
    /// <summary>
    /// <para>Either ALT key must be held down.</para>
    /// </summary>
    MOD_ALT = 0x0001,

    /// <summary>
    /// <para>Either CTRL key must be held down.</para>
    /// </summary>
    MOD_CONTROL = 0x0002,

    /// <summary>
    /// <para>Changes the hotkey behavior so that the keyboard auto-repeat does not yield multiple hotkey notifications.</para>
    /// <para><b>Windows Vista and Windows XP/2000:</b>&#160;This flag is not supported.</para>
    /// </summary>
    MOD_NOREPEAT = 0x4000,

    /// <summary>
    /// <para>Either SHIFT key must be held down.</para>
    /// </summary>
    MOD_SHIFT = 0x0004,

    /// <summary>
    /// <para>Either WINDOWS key was held down. These keys are labeled with the Windows logo. Keyboard shortcuts that involve the WINDOWS key are reserved for use by the operating system.</para>
    /// </summary>
    MOD_WIN = 0x0008,
}
