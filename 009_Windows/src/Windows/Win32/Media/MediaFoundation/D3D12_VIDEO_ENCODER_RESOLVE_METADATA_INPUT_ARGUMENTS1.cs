/*
 * Has the same five leading fields as D3D12_VIDEO_ENCODER_RESOLVE_METADATA_INPUT_ARGUMENTS in the
 * same order, followed by optional-metadata flags and a codec configuration. The shared prefix
 * keeps those five fields at identical offsets in both structs.
 */
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_RESOLVE_METADATA_INPUT_ARGUMENTS1
{
    public D3D12_VIDEO_ENCODER_CODEC EncoderCodec;

    public D3D12_VIDEO_ENCODER_PROFILE_DESC EncoderProfile;

    public DXGI_FORMAT EncoderInputFormat;

    public D3D12_VIDEO_ENCODER_PICTURE_RESOLUTION_DESC EncodedPictureEffectiveResolution;

    public D3D12_VIDEO_ENCODER_ENCODE_OPERATION_METADATA_BUFFER HWLayoutMetadata;

    public D3D12_VIDEO_ENCODER_OPTIONAL_METADATA_ENABLE_FLAGS OptionalMetadata;

    public D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION CodecConfiguration;
}
