/*
 * For a cube array view, picks MipLevels mips from MostDetailedMip and NumCubes six-face cubes
 * starting at array face First2DArrayFace; for example, face 6 and 2 cubes cover faces 6 to 17.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TEXCUBE_ARRAY_SRV
    {
        public uint MostDetailedMip;

        public uint MipLevels;

        public uint First2DArrayFace;

        public uint NumCubes;

        public float ResourceMinLODClamp;
    }
}
