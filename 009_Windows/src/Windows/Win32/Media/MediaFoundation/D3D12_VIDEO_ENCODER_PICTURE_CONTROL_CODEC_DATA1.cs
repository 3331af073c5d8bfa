/*
 * Picture control data variant used by the PictureControlConfiguration field of the motion-vector
 * input. It has the same DataSize and pointer union, but a single HEVC2 pointer replaces the two
 * HEVC forms.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA1
{
    public uint DataSize;

    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe partial struct _Anonymous_e__Union
    {
        /// <summary>
        /// The three pointers share offset 0, so only the one for the active codec should be set
        /// and read, and its target must stay valid while it is in use.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_H264* pH264PicData;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_CODEC_DATA_HEVC2* pHEVCPicData;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_AV1_PICTURE_CONTROL_CODEC_DATA* pAV1PicData;
    }
}
