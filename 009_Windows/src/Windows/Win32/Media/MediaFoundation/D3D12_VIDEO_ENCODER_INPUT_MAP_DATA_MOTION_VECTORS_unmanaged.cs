/*
 * Blittable twin of the motion-vector input, used in the input-map union. The resource lists
 * become pointers to arrays of raw interface pointers, so the struct holds no object references
 * and can share storage at offset 0.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_MOTION_VECTORS_unmanaged
{
    public D3D12_VIDEO_ENCODER_FRAME_MOTION_SEARCH_MODE_CONFIG MotionSearchModeConfiguration;

    public uint NumHintsPerPixel;

    public unsafe Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged** ppMotionVectorMaps;

    public unsafe uint* pMotionVectorMapsSubresources;

    public unsafe Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged** ppMotionVectorMapsMetadata;

    public unsafe uint* pMotionVectorMapsMetadataSubresources;

    public D3D12_VIDEO_ENCODER_FRAME_INPUT_MOTION_UNIT_PRECISION MotionUnitPrecision;

    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA1 PictureControlConfiguration;
}
