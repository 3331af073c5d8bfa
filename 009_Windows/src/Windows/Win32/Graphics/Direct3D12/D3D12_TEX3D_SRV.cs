/*
 * For a 3D shader resource view, picks MipLevels mips starting at MostDetailedMip, plus a float
 * level-of-detail clamp.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TEX3D_SRV
    {
        public uint MostDetailedMip;

        public uint MipLevels;

        public float ResourceMinLODClamp;
    }
}
