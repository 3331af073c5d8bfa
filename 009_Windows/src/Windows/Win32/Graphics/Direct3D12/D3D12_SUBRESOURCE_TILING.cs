/*
 * Gives a subresource's extent in tiles and the index of its first tile within the whole resource.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_SUBRESOURCE_TILING
    {
        public uint WidthInTiles;

        public ushort HeightInTiles;

        public ushort DepthInTiles;

        public uint StartTileIndexInOverallResource;
    }
}
