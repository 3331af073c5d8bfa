/*
 * Holds the per-frame input for an encode call: sequence and picture control, the source frame
 * resource with its subresource index, and the bitstream metadata size. The `1` form is the same
 * except that it uses PictureControlDesc1 and appends OptionalMetadata at the end. The caller must
 * pass the form that matches the call it uses, because the two have different sizes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Graphics.Direct3D12;


namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_ENCODEFRAME_INPUT_ARGUMENTS
{
    public D3D12_VIDEO_ENCODER_SEQUENCE_CONTROL_DESC SequenceControlDesc;
    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_DESC PictureControlDesc;
    public ID3D12Resource pInputFrame;
    /// <summary>
    /// Index of the subresource in pInputFrame that holds the frame to encode.
    /// </summary>
    public uint InputFrameSubresource;
    public uint CurrentFrameBitstreamMetadataSize;
}

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_ENCODEFRAME_INPUT_ARGUMENTS1
{
    public D3D12_VIDEO_ENCODER_SEQUENCE_CONTROL_DESC SequenceControlDesc;
    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_DESC1 PictureControlDesc;
    public ID3D12Resource pInputFrame;
    public uint InputFrameSubresource;
    public uint CurrentFrameBitstreamMetadataSize;
    /// <summary>
    /// Added last, so every earlier field keeps the same offset it has in the first form.
    /// </summary>
    public D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAGS OptionalMetadata;
}
