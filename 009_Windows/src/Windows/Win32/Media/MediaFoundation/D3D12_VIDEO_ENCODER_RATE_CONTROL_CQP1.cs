/*
 * Has the same three QP fields as D3D12_VIDEO_ENCODER_RATE_CONTROL_CQP in the same order, with
 * QualityVsSpeed appended, for 16 bytes in total.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_RATE_CONTROL_CQP1
{
    public uint ConstantQP_FullIntracodedFrame;

    public uint ConstantQP_InterPredictedFrame_PrevRefOnly;

    public uint ConstantQP_InterPredictedFrame_BiDirectionalRef;

    public uint QualityVsSpeed;
}
