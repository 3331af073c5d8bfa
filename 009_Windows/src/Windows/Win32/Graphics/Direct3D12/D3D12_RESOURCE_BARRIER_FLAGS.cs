/*
 * Bit flags for a resource barrier; NONE is 0, while BEGIN_ONLY and END_ONLY sit on separate bits,
 * so a split barrier is issued as two halves.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.Flags]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_RESOURCE_BARRIER_FLAGS : int
    {
        D3D12_RESOURCE_BARRIER_FLAG_NONE = 0,

        D3D12_RESOURCE_BARRIER_FLAG_BEGIN_ONLY = 1,

        D3D12_RESOURCE_BARRIER_FLAG_END_ONLY = 2,
    }
}
