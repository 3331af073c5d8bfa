/*
 * Gives a subresource's format, its width, height and depth, and RowPitch, the byte distance
 * between the starts of consecutive rows.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_SUBRESOURCE_FOOTPRINT
    {
        public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;

        public uint Width;

        public uint Height;

        public uint Depth;

        public uint RowPitch;
    }
}
