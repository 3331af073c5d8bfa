namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum D3D12_VIDEO_DECODE_TIER : int
{
    D3D12_VIDEO_DECODE_TIER_NOT_SUPPORTED = 0,

    D3D12_VIDEO_DECODE_TIER_1 = 1,

    D3D12_VIDEO_DECODE_TIER_2 = 2,

    D3D12_VIDEO_DECODE_TIER_3 = 3,
}
