/*
 * Lays out one picture's HEVC encode settings as a plain field block whose order and types fix its
 * memory layout, so fields must not be reordered or retyped. Its pointer fields hold raw unmanaged
 * addresses that the struct neither owns nor frees.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_HEVC
{
    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_HEVC_FLAGS Flags;

    public D3D12_VIDEO_ENCODER_FRAME_TYPE_HEVC FrameType;

    public uint slice_pic_parameter_set_id;

    public uint PictureOrderCountNumber;

    public uint TemporalLayerIndex;

    public uint List0ReferenceFramesCount;

    /// <summary>
    /// The garbage collector does not track this pointer, so any array it points to must stay
    /// pinned or allocated while the struct is in use.
    /// </summary>
    public unsafe uint* pList0ReferenceFrames;

    public uint List1ReferenceFramesCount;

    public unsafe uint* pList1ReferenceFrames;

    public uint ReferenceFramesReconPictureDescriptorsCount;

    public unsafe D3D12_VIDEO_ENCODER_REFERENCE_PICTURE_DESCRIPTOR_HEVC* pReferenceFramesReconPictureDescriptors;

    public uint List0RefPicModificationsCount;

    public unsafe uint* pList0RefPicModifications;

    public uint List1RefPicModificationsCount;

    public unsafe uint* pList1RefPicModifications;

    public uint QPMapValuesCount;

    public unsafe sbyte* pRateControlQPMap;
}
