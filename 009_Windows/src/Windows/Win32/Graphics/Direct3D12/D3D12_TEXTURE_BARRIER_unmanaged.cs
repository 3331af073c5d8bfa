/*
 * Describes a texture barrier: the sync scopes, access types and layouts, each given as a
 * before-and-after pair, then the raw resource pointer, the subresource range and the flags, in
 * native field order.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TEXTURE_BARRIER_unmanaged
    {
        public global::Windows.Win32.Graphics.Direct3D12.D3D12_BARRIER_SYNC SyncBefore;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_BARRIER_SYNC SyncAfter;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_BARRIER_ACCESS AccessBefore;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_BARRIER_ACCESS AccessAfter;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_BARRIER_LAYOUT LayoutBefore;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_BARRIER_LAYOUT LayoutAfter;

        /// <summary>
        /// This is a raw native pointer that takes no reference through this struct, so the
        /// resource has to stay alive for as long as the barrier is used.
        /// </summary>
        public unsafe global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged* pResource;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_BARRIER_SUBRESOURCE_RANGE Subresources;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEXTURE_BARRIER_FLAGS Flags;
    }
}
