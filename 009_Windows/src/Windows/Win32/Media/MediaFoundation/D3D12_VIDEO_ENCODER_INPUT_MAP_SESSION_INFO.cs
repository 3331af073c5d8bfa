/*
 * Bundles the encoding session settings that input maps work against: codec, profile, level, input
 * format and resolution, codec configuration, and how frames are split into subregions.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_INPUT_MAP_SESSION_INFO
{
    public D3D12_VIDEO_ENCODER_CODEC Codec;

    public D3D12_VIDEO_ENCODER_PROFILE_DESC Profile;

    public D3D12_VIDEO_ENCODER_LEVEL_SETTING Level;

    public Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT InputFormat;

    public D3D12_VIDEO_ENCODER_PICTURE_RESOLUTION_DESC InputResolution;

    public D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION CodecConfiguration;

    /// <summary>
    /// Layout mode that tells how SubregionFrameEncodingData below is to be read.
    /// </summary>
    public D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE SubregionFrameEncoding;

    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_SUBREGIONS_LAYOUT_DATA SubregionFrameEncodingData;
}
