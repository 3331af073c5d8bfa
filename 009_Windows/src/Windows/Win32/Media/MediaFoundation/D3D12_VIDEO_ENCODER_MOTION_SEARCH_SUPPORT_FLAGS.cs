/*
 * Capability bits for motion search. The bits combine, so 0x1 | 0x2 = 0x3 reports support with
 * multiple hints, while NONE (0) reports no bits set.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.FlagsAttribute]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum D3D12_VIDEO_ENCODER_MOTION_SEARCH_SUPPORT_FLAGS : int
{
    D3D12_VIDEO_ENCODER_MOTION_SEARCH_SUPPORT_FLAG_NONE = 0x0,

    D3D12_VIDEO_ENCODER_MOTION_SEARCH_SUPPORT_FLAG_SUPPORTED = 0x1,

    D3D12_VIDEO_ENCODER_MOTION_SEARCH_SUPPORT_FLAG_MULTIPLE_HINTS = 0x2,

    D3D12_VIDEO_ENCODER_MOTION_SEARCH_SUPPORT_FLAG_GPU_TEXTURE_MULTIPLE_REFERENCES = 0x4,
}
