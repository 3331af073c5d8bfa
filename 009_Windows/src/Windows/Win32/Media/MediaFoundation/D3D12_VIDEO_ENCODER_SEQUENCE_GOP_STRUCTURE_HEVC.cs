/*
 * HEVC GOP settings, like the H.264 form but with a single byte field: the picture order count LSB
 * size, stored as its log2 minus four.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_ENCODER_SEQUENCE_GOP_STRUCTURE_HEVC
{
    public uint GOPLength;
    public uint PPicturePeriod;
    public byte log2_max_pic_order_cnt_lsb_minus4;
}
