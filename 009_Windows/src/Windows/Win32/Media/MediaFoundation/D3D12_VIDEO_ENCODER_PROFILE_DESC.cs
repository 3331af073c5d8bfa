/*
 * Pairs DataSize with a union of pointers to an H.264, HEVC or AV1 profile value.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_PROFILE_DESC
{
    public uint DataSize;

    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct _Anonymous_e__Union
    {
        /// <summary>
        /// The three pointers overlap at offset 0, so only the one written last is meaningful, and
        /// the struct does not record which codec it refers to.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_PROFILE_H264* pH264Profile;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_PROFILE_HEVC* pHEVCProfile;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_AV1_PROFILE* pAV1Profile;
    }
}
