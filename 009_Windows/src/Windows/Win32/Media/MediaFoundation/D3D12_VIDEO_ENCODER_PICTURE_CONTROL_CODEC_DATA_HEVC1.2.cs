/*
 * Extends the HEVC per-picture settings. The first 17 fields repeat
 * D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_HEVC in the same order and with the same types,
 * and seven fields follow them. Because the prefix matches, every shared field sits at the same
 * offset in both structs, so new fields belong only at the end.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_HEVC1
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

    public uint List0RefPicModificationsCount;

    public unsafe uint* pList0RefPicModifications;

    public uint List1RefPicModificationsCount;

    public unsafe uint* pList1RefPicModifications;

    public uint QPMapValuesCount;

    public unsafe sbyte* pRateControlQPMap;

    /// <summary>
    /// This is the first field that the shorter HEVC struct lacks. It and the four byte fields
    /// after it sit back to back, ahead of the two chroma offset lists.
    /// </summary>
    public byte diff_cu_chroma_qp_offset_depth;

    public byte log2_sao_offset_scale_luma;

    public byte log2_sao_offset_scale_chroma;

    public byte log2_max_transform_skip_block_size_minus2;

    public byte chroma_qp_offset_list_len_minus1;

    public Windows.Win32.Foundation.__CHAR_6 cb_qp_offset_list;

    public Windows.Win32.Foundation.__CHAR_6 cr_qp_offset_list;
}
