/*
 * Picks the single mip level and the plane that a 2D render target view writes.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TEX2D_RTV
    {
        public uint MipSlice;

        public uint PlaneSlice;
    }
}
