/*
 * One H.264 reference picture marking command: a byte operation code followed by four uint
 * operands, stored in the array that the picture control data points to.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_REFERENCE_PICTURE_MARKING_OPERATION
{
    public byte memory_management_control_operation;

    public uint difference_of_pic_nums_minus1;

    public uint long_term_pic_num;

    public uint long_term_frame_idx;

    public uint max_long_term_frame_idx_plus1;
}
