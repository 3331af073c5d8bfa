/*
 * Per-range flags for tile mapping; each non-zero value is a distinct bit, with NULL 1, SKIP 2 and
 * REUSE_SINGLE_TILE 4.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_TILE_RANGE_FLAGS : int
    {
        D3D12_TILE_RANGE_FLAG_NONE = 0,

        D3D12_TILE_RANGE_FLAG_NULL = 1,

        D3D12_TILE_RANGE_FLAG_SKIP = 2,

        D3D12_TILE_RANGE_FLAG_REUSE_SINGLE_TILE = 4,
    }
}
