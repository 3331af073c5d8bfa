/*
 * For a render target view, picks one mip level and ArraySize slices from FirstArraySlice; for
 * example, 2 and 3 cover slices 2 to 4.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TEX1D_ARRAY_RTV
    {
        public uint MipSlice;

        public uint FirstArraySlice;

        public uint ArraySize;
    }
}
