/*
 * Describes a resource to create or query: its dimension, alignment, size, mip count, format,
 * sampling, layout and usage flags, in the field order of the native struct.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_RESOURCE_DESC
    {
        public global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_DIMENSION Dimension;

        public ulong Alignment;

        public ulong Width;

        public uint Height;

        /// <summary>
        /// Holds the depth for a 3D texture and the array length for other resources; because it is
        /// a ushort, it cannot exceed 65535.
        /// </summary>
        public ushort DepthOrArraySize;

        public ushort MipLevels;

        public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;

        public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_SAMPLE_DESC SampleDesc;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEXTURE_LAYOUT Layout;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_FLAGS Flags;
    }
}
