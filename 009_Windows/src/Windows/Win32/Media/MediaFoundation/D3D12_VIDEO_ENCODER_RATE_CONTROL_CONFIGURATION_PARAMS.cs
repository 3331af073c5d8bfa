/*
 * Pairs DataSize with a union of nine pointers, one for each rate-control configuration struct,
 * including the four "1" variants and the absolute QP map.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_RATE_CONTROL_CONFIGURATION_PARAMS
{
    public uint DataSize;

    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct _Anonymous_e__Union
    {
        /// <summary>
        /// Every pointer sits at offset 0, so the union is one pointer wide. Writing
        /// pConfiguration_CBR, for example, replaces whatever pConfiguration_CQP held, so the
        /// reader must already know which type the address points to.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_RATE_CONTROL_CQP* pConfiguration_CQP;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_RATE_CONTROL_CBR* pConfiguration_CBR;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_RATE_CONTROL_VBR* pConfiguration_VBR;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_RATE_CONTROL_QVBR* pConfiguration_QVBR;

        /// <summary>
        /// D3D12_VIDEO_ENCODER_RATE_CONTROL_CQP1 is 16 bytes, against 12 for the CQP struct,
        /// because it appends QualityVsSpeed. The pointer used must therefore match the struct that
        /// was actually allocated.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_RATE_CONTROL_CQP1* pConfiguration_CQP1;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_RATE_CONTROL_CBR1* pConfiguration_CBR1;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_RATE_CONTROL_VBR1* pConfiguration_VBR1;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_RATE_CONTROL_QVBR1* pConfiguration_QVBR1;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_RATE_CONTROL_ABSOLUTE_QP_MAP* pConfiguration_AbsoluteQPMap;
    }
}
