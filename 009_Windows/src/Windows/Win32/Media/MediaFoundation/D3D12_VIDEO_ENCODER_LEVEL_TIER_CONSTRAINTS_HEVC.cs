/*
 * HEVC level and tier pair, reached through the pHEVCLevelSetting pointer of
 * D3D12_VIDEO_ENCODER_LEVEL_SETTING.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_LEVEL_TIER_CONSTRAINTS_HEVC
{
    public D3D12_VIDEO_ENCODER_LEVELS_HEVC Level;

    public D3D12_VIDEO_ENCODER_TIER_HEVC Tier;
}
