/*
 * Three floats giving PSNR values for the Y, U and V planes, in that fixed order.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_ENCODER_RESOLVE_METADATA_OUTPUT_PSNR_RESOLVED_LAYOUT
{
    public float PSNRY;
    public float PSNRU;
    public float PSNRV;
}
