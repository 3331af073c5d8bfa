/*
 * Per-picture H.264 encode control: frame type and ids, order numbers, reference lists and their
 * modifications, reference marking commands and a QP map, with each list given as a count plus a
 * raw pointer.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264
{
    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_FLAGS Flags;

    public D3D12_VIDEO_ENCODER_FRAME_TYPE_H264 FrameType;

    public uint pic_parameter_set_id;

    public uint idr_pic_id;

    public uint PictureOrderCountNumber;

    public uint FrameDecodingOrderNumber;

    public uint TemporalLayerIndex;

    /// <summary>
    /// Each count describes the array its matching pointer addresses; for example,
    /// List0ReferenceFramesCount = 2 means pList0ReferenceFrames is read as two uint entries.
    /// </summary>
    public uint List0ReferenceFramesCount;

    public unsafe uint* pList0ReferenceFrames;

    public uint List1ReferenceFramesCount;

    public unsafe uint* pList1ReferenceFrames;

    public uint ReferenceFramesReconPictureDescriptorsCount;

    public unsafe D3D12_VIDEO_ENCODER_REFERENCE_PICTURE_DESCRIPTOR_H264* pReferenceFramesReconPictureDescriptors;

    /// <summary>
    /// This field is a single byte among uint fields, so sequential layout inserts three padding
    /// bytes before RefPicMarkingOperationsCommandsCount to align it to 4.
    /// </summary>
    public byte adaptive_ref_pic_marking_mode_flag;

    public uint RefPicMarkingOperationsCommandsCount;

    public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_REFERENCE_PICTURE_MARKING_OPERATION* pRefPicMarkingOperationsCommands;

    public uint List0RefPicModificationsCount;

    public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_REFERENCE_PICTURE_LIST_MODIFICATION_OPERATION* pList0RefPicModifications;

    public uint List1RefPicModificationsCount;

    public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_REFERENCE_PICTURE_LIST_MODIFICATION_OPERATION* pList1RefPicModifications;

    /// <summary>
    /// The QP map values are signed bytes, so each entry ranges from -128 to 127.
    /// </summary>
    public uint QPMapValuesCount;

    public unsafe sbyte* pRateControlQPMap;
}
