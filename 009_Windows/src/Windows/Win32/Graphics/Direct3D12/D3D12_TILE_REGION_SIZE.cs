/*
 * Sizes a tile region as NumTiles and, when UseBox is true, as a Width by Height by Depth box of
 * tiles; for example, 4 by 2 by 1 gives 8 tiles.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TILE_REGION_SIZE
    {
        public uint NumTiles;

        public global::Windows.Win32.Foundation.BOOL UseBox;

        public uint Width;

        public ushort Height;

        public ushort Depth;
    }
}
