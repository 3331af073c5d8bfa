/*
 * Tags which union member of D3D12_RESOURCE_BARRIER is valid; the values 0, 1 and 2 have to match
 * the native enum.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_RESOURCE_BARRIER_TYPE : int
    {
        D3D12_RESOURCE_BARRIER_TYPE_TRANSITION = 0,

        D3D12_RESOURCE_BARRIER_TYPE_ALIASING = 1,

        D3D12_RESOURCE_BARRIER_TYPE_UAV = 2,
    }
}
