/*
 * Bit flags that limit how DXGI watches a window.
 */
using System;

namespace Windows.Win32.Graphics.Dxgi;
[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXGI_MWA_FLAGS : uint
{
    DXGI_MWA_NO_WINDOW_CHANGES = 1u,
    DXGI_MWA_NO_ALT_ENTER = 2u,
    DXGI_MWA_NO_PRINT_SCREEN = 4u,
    /// <summary>
    /// VALID is 1|2|4 = 7, the mask of all the flags above.
    /// </summary>
    DXGI_MWA_VALID = 7u,
}
