/*
 * Codec-specific picture control data passed by pointer: DataSize plus a union of pointers to
 * H.264, HEVC, extended HEVC or AV1 per-picture structs.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA
{
    public uint DataSize;

    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe partial struct _Anonymous_e__Union
    {
        /// <summary>
        /// All four pointers overlap at offset 0, so setting one replaces the others. pHEVCPicData
        /// and pHEVCPicData1 point at structs of different sizes, because HEVC1 adds fields, and
        /// DataSize can express that difference.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264* pH264PicData;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_HEVC* pHEVCPicData;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_HEVC1* pHEVCPicData1;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_AV1_PICTURE_CONTROL_CODEC_DATA* pAV1PicData;
    }
}
