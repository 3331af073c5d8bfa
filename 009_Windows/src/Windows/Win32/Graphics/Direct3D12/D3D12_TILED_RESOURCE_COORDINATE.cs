/*
 * Locates a tile by its X, Y and Z tile coordinates within one subresource of a tiled resource.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_TILED_RESOURCE_COORDINATE
    {
        public uint X;

        public uint Y;

        public uint Z;

        public uint Subresource;
    }
}
