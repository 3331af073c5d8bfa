/*
 * Bit flags for mapping a surface. READ|WRITE gives 3, and DISCARD adds 4.
 */
using System;

namespace Windows.Win32.Graphics.Dxgi;
[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXGI_MAP_FLAGS : uint
{
    DXGI_MAP_READ = 1u,
    DXGI_MAP_WRITE = 2u,
    DXGI_MAP_DISCARD = 4u,
}
