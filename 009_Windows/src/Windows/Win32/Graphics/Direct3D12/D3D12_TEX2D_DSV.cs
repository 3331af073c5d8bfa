/*
 * Picks the single mip level that a 2D depth-stencil view uses.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TEX2D_DSV
    {
        public uint MipSlice;
    }
}
