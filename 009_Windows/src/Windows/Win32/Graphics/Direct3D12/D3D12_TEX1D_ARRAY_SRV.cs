/*
 * For a 1D array shader resource view, picks MipLevels mips from MostDetailedMip, ArraySize slices
 * from FirstArraySlice, and a float clamp on the lowest level of detail.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TEX1D_ARRAY_SRV
    {
        public uint MostDetailedMip;

        public uint MipLevels;

        public uint FirstArraySlice;

        public uint ArraySize;

        public float ResourceMinLODClamp;
    }
}
