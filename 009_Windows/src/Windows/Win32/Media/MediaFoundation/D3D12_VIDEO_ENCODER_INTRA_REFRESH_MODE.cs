/*
 * Intra-refresh modes. NONE is 0, so a zero-initialized D3D12_VIDEO_ENCODER_INTRA_REFRESH starts
 * in the NONE mode.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum D3D12_VIDEO_ENCODER_INTRA_REFRESH_MODE : int
{
    D3D12_VIDEO_ENCODER_INTRA_REFRESH_MODE_NONE = 0,

    D3D12_VIDEO_ENCODER_INTRA_REFRESH_MODE_ROW_BASED = 1,
}
