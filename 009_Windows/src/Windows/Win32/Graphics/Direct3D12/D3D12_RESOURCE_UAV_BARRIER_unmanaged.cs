/*
 * Holds the raw native pointer of the resource that a UAV barrier orders between unordered-access
 * uses.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_RESOURCE_UAV_BARRIER_unmanaged
    {
        public unsafe global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged* pResource;
    }
}
