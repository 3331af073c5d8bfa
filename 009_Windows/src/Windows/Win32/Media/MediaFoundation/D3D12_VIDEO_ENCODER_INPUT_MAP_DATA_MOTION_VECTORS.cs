/*
 * Motion-vector hint input in managed form: the map and metadata resources are arrays of interface
 * references, while their subresource indices stay raw uint pointers.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_MOTION_VECTORS
{
    public D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_CONFIG MotionSearchModeConfiguration;

    public uint NumHintsPerPixel;

    public Windows.Win32.Graphics.Direct3D12.ID3D12Resource[] ppMotionVectorMaps;

    /// <summary>
    /// Subresource index list paired with ppMotionVectorMaps, held in memory this struct does not
    /// manage.
    /// </summary>
    public unsafe uint* pMotionVectorMapsSubresources;

    public Windows.Win32.Graphics.Direct3D12.ID3D12Resource[] ppMotionVectorMapsMetadata;

    public unsafe uint* pMotionVectorMapsMetadataSubresources;

    public D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION MotionUnitPrecision;

    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA1 PictureControlConfiguration;
}
