/*
 * Codec-specific level setting passed by pointer: the union holds one pointer, to H.264, HEVC or
 * AV1 level data, and DataSize travels with it.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_LEVEL_SETTING
{
    public uint DataSize;

    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe partial struct _Anonymous_e__Union
    {
        /// <summary>
        /// The three pointers share offset 0, so only the one that matches the session codec is
        /// meaningful. The struct it points to lives outside this one and must outlive its use.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_LEVELS_H264* pH264LevelSetting;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_LEVEL_TIER_CONSTRAINTS_HEVC* pHEVCLevelSetting;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_AV1_LEVEL_TIER_CONSTRAINTS* pAV1LevelSetting;
    }
}
