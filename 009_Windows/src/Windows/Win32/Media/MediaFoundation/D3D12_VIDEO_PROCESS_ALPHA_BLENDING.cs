/*
 * An alpha blending switch stored as a Win32 BOOL, a four-byte integer, followed by a float alpha
 * value.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_PROCESS_ALPHA_BLENDING
{
    public global::Windows.Win32.Foundation.BOOL Enable;
    public float Alpha;
}
