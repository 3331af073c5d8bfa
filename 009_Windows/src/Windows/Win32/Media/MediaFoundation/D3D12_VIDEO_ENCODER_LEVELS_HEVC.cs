/*
 * HEVC levels stored as consecutive ordinals from 0 to 12. The value is a position, not the level
 * number, so HEVC_21 is 2 and HEVC_62 is 12.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum D3D12_VIDEO_ENCODER_LEVELS_HEVC : int
{
    /// <summary>
    /// Zero maps to level 1, which is also the value a default-initialized struct holds.
    /// </summary>
    D3D12_VIDEO_ENCODER_LEVELS_HEVC_1 = 0,

    D3D12_VIDEO_ENCODER_LEVELS_HEVC_2 = 1,

    D3D12_VIDEO_ENCODER_LEVELS_HEVC_21 = 2,

    D3D12_VIDEO_ENCODER_LEVELS_HEVC_3 = 3,

    D3D12_VIDEO_ENCODER_LEVELS_HEVC_31 = 4,

    D3D12_VIDEO_ENCODER_LEVELS_HEVC_4 = 5,

    D3D12_VIDEO_ENCODER_LEVELS_HEVC_41 = 6,

    D3D12_VIDEO_ENCODER_LEVELS_HEVC_5 = 7,

    D3D12_VIDEO_ENCODER_LEVELS_HEVC_51 = 8,

    D3D12_VIDEO_ENCODER_LEVELS_HEVC_52 = 9,

    D3D12_VIDEO_ENCODER_LEVELS_HEVC_6 = 10,

    D3D12_VIDEO_ENCODER_LEVELS_HEVC_61 = 11,

    D3D12_VIDEO_ENCODER_LEVELS_HEVC_62 = 12,
}
