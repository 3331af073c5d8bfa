/*
 * Holds the two raw native resource pointers of an aliasing barrier: the resource that uses the
 * overlapping memory before the barrier and the one that uses it after.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_RESOURCE_ALIASING_BARRIER_unmanaged
    {
        public unsafe global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged* pResourceBefore;

        public unsafe global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged* pResourceAfter;
    }
}
