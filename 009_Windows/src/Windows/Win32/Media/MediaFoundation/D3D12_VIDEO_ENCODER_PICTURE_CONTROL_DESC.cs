/*
 * Bundles one picture's encode controls by value: an intra-refresh index, picture flags,
 * codec-specific data and reference frames, all copied together with the struct.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_DESC
{
    public uint IntraRefreshFrameIndex;

    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_FLAGS Flags;

    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA PictureControlCodecData;

    public D3D12_VIDEO_ENCODE_REFERENCE_FRAMES ReferenceFrames;
}
