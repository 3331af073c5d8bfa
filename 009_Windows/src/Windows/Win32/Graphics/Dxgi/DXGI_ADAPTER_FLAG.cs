/*
 * Bit flags about an adapter. REMOTE|SOFTWARE gives 3, and 0 means neither.
 */
using System;

namespace Windows.Win32.Graphics.Dxgi;
[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXGI_ADAPTER_FLAG : int
{
    DXGI_ADAPTER_FLAG_NONE = 0,
    DXGI_ADAPTER_FLAG_REMOTE = 1,
    DXGI_ADAPTER_FLAG_SOFTWARE = 2,
}
