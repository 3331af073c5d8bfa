/*
 * Holds the per-frame output of an encode call: where the compressed bitstream goes, the
 * reconstructed picture, and the resource that receives the encoder's metadata. The `1` form swaps
 * in BITSTREAM1 so output can be reported by subregion, and adds a second reconstructed picture
 * for frame analysis. The error flags are bits that can be combined to report why an encode
 * failed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_ENCODEFRAME_OUTPUT_ARGUMENTS
{
    public D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM Bitstream;
    public D3D12_VIDEO_ENCODER_RECONSTRUCTED_PICTURE ReconstructedPicture;
    public D3D12_VIDEO_ENCODER_ENCODE_OPERATION_METADATA_BUFFER EncoderOutputMetadata;
}

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_ENCODEFRAME_OUTPUT_ARGUMENTS1
{
    /// <summary>
    /// Uses BITSTREAM1, whose NotificationMode chooses between a full-frame output buffer and
    /// subregion output buffers.
    /// </summary>
    public D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM1 Bitstream;
    public D3D12_VIDEO_ENCODER_RECONSTRUCTED_PICTURE ReconstructedPicture;
    public D3D12_VIDEO_ENCODER_ENCODE_OPERATION_METADATA_BUFFER EncoderOutputMetadata;
    public D3D12_VIDEO_ENCODER_RECONSTRUCTED_PICTURE FrameAnalysisReconstructedPicture;
}

/// <summary>
/// More than one error can be set at once. For example, invalid references together with an
/// unsupported reconfiguration gives 0x4 | 0x8 = 0xC. NO_ERROR (0) means no bit is set.
/// </summary>
[Flags]
public enum D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAGS : int
{
    D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAG_NO_ERROR = 0x0,
    D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAG_CODEC_PICTURE_CONTROL_NOT_SUPPORTED = 0x1,
    D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAG_SUBREGION_LAYOUT_CONFIGURATION_NOT_SUPPORTED = 0x2,
    D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAG_INVALID_REFERENCE_PICTURES = 0x4,
    D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAG_RECONFIGURATION_REQUEST_NOT_SUPPORTED = 0x8,
    D3D12_VIDEO_ENCODER_ENCODE_ERROR_FLAG_INVALID_METADATA_BUFFER_SOURCE = 0x10,
}

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_ENCODE_OPERATION_METADATA_BUFFER
{
    public Windows.Win32.Graphics.Direct3D12.ID3D12Resource pBuffer;
    /// <summary>
    /// Byte offset inside pBuffer where the metadata is written.
    /// </summary>
    public ulong Offset;
}
