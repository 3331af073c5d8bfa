/*
 * Input arguments for resolving encode metadata: codec, profile, input format, effective
 * resolution and the metadata buffer. All are embedded by value, so EncoderProfile brings its own
 * union of profile pointers.
 */
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_RESOLVE_METADATA_INPUT_ARGUMENTS
{
    public D3D12_VIDEO_ENCODER_CODEC EncoderCodec;

    public D3D12_VIDEO_ENCODER_PROFILE_DESC EncoderProfile;

    public DXGI_FORMAT EncoderInputFormat;

    public D3D12_VIDEO_ENCODER_PICTURE_RESOLUTION_DESC EncodedPictureEffectiveResolution;

    public D3D12_VIDEO_ENCODER_ENCODE_OPERATION_METADATA_BUFFER HWLayoutMetadata;
}
