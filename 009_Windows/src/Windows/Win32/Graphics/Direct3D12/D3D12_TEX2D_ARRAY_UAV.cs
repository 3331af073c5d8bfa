/*
 * For a 2D array unordered-access view, picks one mip level, ArraySize slices from
 * FirstArraySlice, and one plane.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TEX2D_ARRAY_UAV
    {
        public uint MipSlice;

        public uint FirstArraySlice;

        public uint ArraySize;

        public uint PlaneSlice;
    }
}
