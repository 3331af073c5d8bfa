/*
 * Managed view of the per-subregion output. It holds a buffer mode, an expected count, parallel
 * managed arrays of resources and fences, and raw pointers for base offsets and fence values.
 * ExpectedSubregionCount is a separate field, and this struct does not tie the array lengths or
 * the pointed-to memory to it.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_ENCODER_SUBREGION_COMPRESSED_BITSTREAM
{
    public D3D12_VIDEO_ENCODER_SUBREGION_COMPRESSED_BITSTREAM_BUFFER_MODE BufferMode;
    public uint ExpectedSubregionCount;
    public unsafe ulong* pSubregionBitstreamsBaseOffsets;
    public global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource[] ppSubregionBitstreams;
    public global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource[] ppSubregionSizes;
    public global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource[] ppSubregionOffsets;
    public global::Windows.Win32.Graphics.Direct3D12.ID3D12Fence[] ppSubregionFences;
    public unsafe ulong* pSubregionFenceValues;
}
