/*
 * Pairs a byte size with a byte alignment, both 64-bit, for a resource allocation.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_RESOURCE_ALLOCATION_INFO
    {
        public ulong SizeInBytes;

        public ulong Alignment;
    }
}
