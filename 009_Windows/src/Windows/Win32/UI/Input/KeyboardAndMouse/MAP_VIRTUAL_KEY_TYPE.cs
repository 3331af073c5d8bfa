namespace Windows.Win32.UI.Input.KeyboardAndMouse;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MAP_VIRTUAL_KEY_TYPE : uint
{
    /// <summary>
    /// <para>The <i>uCode</i> parameter is a virtual-key code and is translated into a scan code. If it is a virtual-key code that does not distinguish between left- and right-hand keys, the left-hand scan code is returned.</para>
    /// </summary>
    MAPVK_VK_TO_VSC = 0,

    /// <summary>
    /// <para>The <i>uCode</i> parameter is a scan code and is translated into a virtual-key code that does not distinguish between left- and right-hand keys.</para>
    /// </summary>
    MAPVK_VSC_TO_VK = 1,

    /// <summary>
    /// <para>The <i>uCode</i> parameter is a virtual-key code and is translated into an unshifted character value in the low-order word of the return value. Dead keys (diacritics) are indicated by setting the top bit of the return value. If there is no translation, the function returns 0.</para>
    /// </summary>
    MAPVK_VK_TO_CHAR = 2,

    /// <summary>
    /// <para>The <i>uCode</i> parameter is a scan code and is translated into a virtual-key code that distinguishes between left- and right-hand keys.</para>
    /// </summary>
    MAPVK_VSC_TO_VK_EX = 3,

    /// <summary>
    /// Values are passed as-is to the mapping call; 4 is the extended form of MAPVK_VK_TO_VSC.
    /// </summary>
    MAPVK_VK_TO_VSC_EX = 4,
}
