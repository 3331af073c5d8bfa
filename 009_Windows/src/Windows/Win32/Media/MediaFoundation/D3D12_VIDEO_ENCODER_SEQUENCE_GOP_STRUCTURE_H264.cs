/*
 * H.264 GOP settings: two uint lengths followed by three byte fields named after H.264 syntax
 * elements. A minus4 suffix means the stored value is four less than the log2, so 0 stands for 2^4
 * = 16.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_ENCODER_SEQUENCE_GOP_STRUCTURE_H264
{
    public uint GOPLength;
    public uint PPicturePeriod;
    public byte pic_order_cnt_type;
    public byte log2_max_frame_num_minus4;
    public byte log2_max_pic_order_cnt_lsb_minus4;
}
