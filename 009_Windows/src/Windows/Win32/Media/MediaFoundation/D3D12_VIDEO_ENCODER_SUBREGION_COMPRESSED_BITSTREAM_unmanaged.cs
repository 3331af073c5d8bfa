/*
 * Raw-pointer counterpart of the managed subregion bitstream struct, with the same fields in the
 * same order. Each managed resource or fence array becomes a pointer to a block of unmanaged
 * interface pointers.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_ENCODER_SUBREGION_COMPRESSED_BITSTREAM_unmanaged
{
    public D3D12_VIDEO_ENCODER_SUBREGION_COMPRESSED_BITSTREAM_BUFFER_MODE BufferMode;
    public uint ExpectedSubregionCount;
    public unsafe ulong* pSubregionBitstreamsBaseOffsets;
    /// <summary>
    /// A double pointer: the outer pointer addresses a block of interface pointers, one per
    /// element. Because these are raw pointers, that block must stay valid for as long as native
    /// code reads it.
    /// </summary>
    public unsafe global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged** ppSubregionBitstreams;
    public unsafe global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged** ppSubregionSizes;
    public unsafe global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged** ppSubregionOffsets;
    public unsafe global::Windows.Win32.Graphics.Direct3D12.ID3D12Fence_unmanaged** ppSubregionFences;
    public unsafe ulong* pSubregionFenceValues;
}
