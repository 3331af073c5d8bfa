using System.CodeDom.Compiler;
using Windows.Win32.Graphics.Direct3D12;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct D3D12_VIDEO_ENCODER_ENCODEFRAME_INPUT_ARGUMENTS
{
    public D3D12_VIDEO_ENCODER_SEQUENCE_CONTROL_DESC SequenceControlDesc;

    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_DESC PictureControlDesc;

    public ID3D12Resource pInputFrame;

    public uint InputFrameSubresource;

    public uint CurrentFrameBitstreamMetadataSize;
}

/// <inheritdoc cref="D3D12_VIDEO_ENCODER_ENCODEFRAME_INPUT_ARGUMENTS" />
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct D3D12_VIDEO_ENCODER_ENCODEFRAME_INPUT_ARGUMENTS1
{
    /// <inheritdoc cref="D3D12_VIDEO_ENCODER_ENCODEFRAME_INPUT_ARGUMENTS.SequenceControlDesc" />
    public D3D12_VIDEO_ENCODER_SEQUENCE_CONTROL_DESC SequenceControlDesc;

    /// <inheritdoc cref="D3D12_VIDEO_ENCODER_ENCODEFRAME_INPUT_ARGUMENTS.PictureControlDesc" />
    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_DESC1 PictureControlDesc;

    /// <inheritdoc cref="D3D12_VIDEO_ENCODER_ENCODEFRAME_INPUT_ARGUMENTS.pInputFrame" />
    public ID3D12Resource pInputFrame;

    /// <inheritdoc cref="D3D12_VIDEO_ENCODER_ENCODEFRAME_INPUT_ARGUMENTS.InputFrameSubresource" />
    public uint InputFrameSubresource;

    /// <inheritdoc cref="D3D12_VIDEO_ENCODER_ENCODEFRAME_INPUT_ARGUMENTS.CurrentFrameBitstreamMetadataSize" />
    public uint CurrentFrameBitstreamMetadataSize;

    /// <inheritdoc cref="D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAGS" />
    public D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAGS OptionalMetadata;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct D3D12_VIDEO_ENCODER_ENCODEFRAME_OUTPUT_ARGUMENTS
{
    public D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM Bitstream;

    public D3D12_VIDEO_ENCODER_RECONSTRUCTED_PICTURE ReconstructedPicture;

    public D3D12_VIDEO_ENCODER_ENCODE_OPERATION_METADATA_BUFFER EncoderOutputMetadata;
}

/// <inheritdoc cref="D3D12_VIDEO_ENCODER_ENCODEFRAME_OUTPUT_ARGUMENTS" />
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct D3D12_VIDEO_ENCODER_ENCODEFRAME_OUTPUT_ARGUMENTS1
{
    /// <inheritdoc cref="D3D12_VIDEO_ENCODER_ENCODEFRAME_OUTPUT_ARGUMENTS.Bitstream" />
    public D3D12_VIDEO_ENCODER_COMPRESSED_BITSTREAM1 Bitstream;

    /// <inheritdoc cref="D3D12_VIDEO_ENCODER_ENCODEFRAME_OUTPUT_ARGUMENTS.ReconstructedPicture" />
    public D3D12_VIDEO_ENCODER_RECONSTRUCTED_PICTURE ReconstructedPicture;

    /// <inheritdoc cref="D3D12_VIDEO_ENCODER_ENCODEFRAME_OUTPUT_ARGUMENTS.EncoderOutputMetadata" />
    public D3D12_VIDEO_ENCODER_ENCODE_OPERATION_METADATA_BUFFER EncoderOutputMetadata;

    public D3D12_VIDEO_ENCODER_RECONSTRUCTED_PICTURE FrameAnalysisReconstructedPicture;
}
