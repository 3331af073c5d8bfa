/*
 * Gives the width, height and depth, in texels, of a single tile.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TILE_SHAPE
    {
        public uint WidthInTexels;

        public uint HeightInTexels;

        public uint DepthInTexels;
    }
}
