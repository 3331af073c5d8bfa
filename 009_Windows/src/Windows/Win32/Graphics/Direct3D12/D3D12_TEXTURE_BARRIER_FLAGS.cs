/*
 * Bit flags for a texture barrier; DISCARD, bit 0, is the only non-zero value, and NONE is zero.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.Flags]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_TEXTURE_BARRIER_FLAGS : int
    {
        D3D12_TEXTURE_BARRIER_FLAG_NONE = 0,

        D3D12_TEXTURE_BARRIER_FLAG_DISCARD = 1,
    }
}
