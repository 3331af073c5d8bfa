/*
 * Per-picture HEVC encode control: frame type, parameter set id, order number, temporal layer,
 * reference lists, recon descriptors, list modifications and QP map, with each list given as a
 * count and a raw pointer.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_HEVC
{
    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_HEVC_FLAGS Flags;

    public D3D12_VIDEO_ENCODER_FRAME_TYPE_HEVC FrameType;

    public uint slice_pic_parameter_set_id;

    public uint PictureOrderCountNumber;

    public uint TemporalLayerIndex;

    public uint List0ReferenceFramesCount;

    public unsafe uint* pList0ReferenceFrames;

    public uint List1ReferenceFramesCount;

    public unsafe uint* pList1ReferenceFrames;

    public uint ReferenceFramesReconPictureDescriptorsCount;

    public unsafe D3D12_VIDEO_ENCODER_REFERENCE_PICTURE_DESCRIPTOR_HEVC* pReferenceFramesReconPictureDescriptors;

    /// <summary>
    /// Unlike in the H.264 form, the list modifications here are plain uint arrays rather than
    /// command structs.
    /// </summary>
    public uint List0RefPicModificationsCount;

    public unsafe uint* pList0RefPicModifications;

    public uint List1RefPicModificationsCount;

    public unsafe uint* pList1RefPicModifications;

    /// <summary>
    /// Number of sbyte entries at pRateControlQPMap, each ranging from -128 to 127.
    /// </summary>
    public uint QPMapValuesCount;

    public unsafe sbyte* pRateControlQPMap;
}
