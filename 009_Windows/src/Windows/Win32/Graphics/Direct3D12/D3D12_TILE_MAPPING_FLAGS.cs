/*
 * Bit flags for tile mapping calls; NO_HAZARD, bit 0, is the only non-zero flag, and NONE is zero.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.Flags]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_TILE_MAPPING_FLAGS : int
    {
        D3D12_TILE_MAPPING_FLAG_NONE = 0,

        D3D12_TILE_MAPPING_FLAG_NO_HAZARD = 1,
    }
}
