/*
 * Extends the one-field resolve output with three resource fields for per-block maps and two more
 * buffer descriptors for frame and subregion PSNR data. ResolvedLayoutMetadata stays first, so the
 * start of this struct matches the shorter one. The fields use sequential layout, so their order
 * is their native layout and must not change.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_ENCODER_RESOLVE_METADATA_OUTPUT_ARGUMENTS1
{
    public D3D12_VIDEO_ENCODER_ENCODE_OPERATION_METADATA_BUFFER ResolvedLayoutMetadata;
    public global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pOutputQPMap;
    public global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pOutputSATDMap;
    public global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pOutputBitAllocationMap;
    public D3D12_VIDEO_ENCODER_ENCODE_OPERATION_METADATA_BUFFER ResolvedFramePSNRData;
    public D3D12_VIDEO_ENCODER_ENCODE_OPERATION_METADATA_BUFFER ResolvedSubregionsPSNRData;
}
