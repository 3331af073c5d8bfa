/*
 * Intra-refresh setting made of a mode, either none or row based, and a duration given as a plain
 * uint.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_INTRA_REFRESH
{
    public D3D12_VIDEO_ENCODER_INTRA_REFRESH_MODE Mode;

    public uint IntraRefreshDuration;
}
