/*
 * Per-frame encode results stored as 64-bit values: error flags, statistics, the number of bytes
 * written to the bitstream and the number of subregions written.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_OUTPUT_METADATA
{
    public ulong EncodeErrorFlags;

    public D3D12_VIDEO_ENCODER_OUTPUT_METADATA_STATISTICS EncodeStats;

    public ulong EncodedBitstreamWrittenBytesCount;

    public ulong WrittenSubregionsCount;
}
