/*
 * Describes stream output with two pointer-and-count pairs, NumEntries entries at pSODeclaration
 * and NumStrides strides at pBufferStrides, plus the index of the stream to rasterize.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_STREAM_OUTPUT_DESC
    {
        public unsafe global::Windows.Win32.Graphics.Direct3D12.D3D12_SO_DECLARATION_ENTRY* pSODeclaration;

        public uint NumEntries;

        public unsafe uint* pBufferStrides;

        public uint NumStrides;

        public uint RasterizedStream;
    }
}
