/*
 * For a 1D array depth-stencil view, picks one mip level and ArraySize slices starting at
 * FirstArraySlice.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TEX1D_ARRAY_DSV
    {
        public uint MipSlice;

        public uint FirstArraySlice;

        public uint ArraySize;
    }
}
