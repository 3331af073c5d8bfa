/*
 * One H.264 reference list modification command; the fields keep the bitstream syntax names, with
 * the idc held in a byte and the rest in uints.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264_REFERENCE_PICTURE_LIST_MODIFICATION_OPERATION
{
    public byte modification_of_pic_nums_idc;

    public uint abs_diff_pic_num_minus1;

    public uint long_term_pic_num;
}
