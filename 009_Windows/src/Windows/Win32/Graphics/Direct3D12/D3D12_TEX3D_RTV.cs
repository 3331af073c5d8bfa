/*
 * For a 3D render target view, picks one mip level and WSize depth slices starting at FirstWSlice.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TEX3D_RTV
    {
        public uint MipSlice;

        public uint FirstWSlice;

        public uint WSize;
    }
}
