/*
 * Bit flags that choose which display modes an enumeration returns. For example,
 * INTERLACED|SCALING gives 3.
 */
using System;

namespace Windows.Win32.Graphics.Dxgi;
[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXGI_ENUM_MODES : uint
{
    DXGI_ENUM_MODES_INTERLACED = 1u,
    DXGI_ENUM_MODES_SCALING = 2u,
    DXGI_ENUM_MODES_STEREO = 4u,
    DXGI_ENUM_MODES_DISABLED_STEREO = 8u,
}
