/*
 * For a 2D array shader resource view, picks MipLevels mips from MostDetailedMip, ArraySize slices
 * from FirstArraySlice, one plane, and a float level-of-detail clamp.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TEX2D_ARRAY_SRV
    {
        public uint MostDetailedMip;

        public uint MipLevels;

        public uint FirstArraySlice;

        public uint ArraySize;

        public uint PlaneSlice;

        public float ResourceMinLODClamp;
    }
}
