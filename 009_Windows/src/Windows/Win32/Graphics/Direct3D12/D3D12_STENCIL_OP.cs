/*
 * Stencil operations numbered from 1, so a zero-initialized field holds no named value; the SAT
 * variants clamp at the range ends, while INCR and DECR wrap around.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_STENCIL_OP : int
    {
        D3D12_STENCIL_OP_KEEP = 1,

        D3D12_STENCIL_OP_ZERO = 2,

        D3D12_STENCIL_OP_REPLACE = 3,

        D3D12_STENCIL_OP_INCR_SAT = 4,

        D3D12_STENCIL_OP_DECR_SAT = 5,

        D3D12_STENCIL_OP_INVERT = 6,

        D3D12_STENCIL_OP_INCR = 7,

        D3D12_STENCIL_OP_DECR = 8,
    }
}
