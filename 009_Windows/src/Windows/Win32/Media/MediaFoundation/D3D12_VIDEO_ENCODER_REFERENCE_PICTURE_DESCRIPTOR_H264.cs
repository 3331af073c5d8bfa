/*
 * Describes one H.264 reference picture: a resource index, long-term status as a 32-bit Win32
 * BOOL, and four further uint fields.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_REFERENCE_PICTURE_DESCRIPTOR_H264
{
    public uint ReconstructedPictureResourceIndex;

    public Windows.Win32.Foundation.BOOL IsLongTermReference;

    public uint LongTermPictureIdx;

    public uint PictureOrderCountNumber;

    public uint FrameDecodingOrderNumber;

    public uint TemporalLayerIndex;
}
