/*
 * Describes a state transition barrier: a raw pointer to the resource, the subresource index it
 * covers, and the resource states before and after the barrier.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_RESOURCE_TRANSITION_BARRIER_unmanaged
    {
        public unsafe global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged* pResource;

        public uint Subresource;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_STATES StateBefore;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_STATES StateAfter;
    }
}
