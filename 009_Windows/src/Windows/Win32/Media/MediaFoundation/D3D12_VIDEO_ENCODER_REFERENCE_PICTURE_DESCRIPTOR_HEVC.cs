/*
 * HEVC counterpart of the H.264 reference descriptor. It drops LongTermPictureIdx and
 * FrameDecodingOrderNumber and inserts IsRefUsedByCurrentPic second, so the offsets differ from
 * the H.264 layout.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_REFERENCE_PICTURE_DESCRIPTOR_HEVC
{
    public uint ReconstructedPictureResourceIndex;

    public Windows.Win32.Foundation.BOOL IsRefUsedByCurrentPic;

    public Windows.Win32.Foundation.BOOL IsLongTermReference;

    public uint PictureOrderCountNumber;

    public uint TemporalLayerIndex;
}
