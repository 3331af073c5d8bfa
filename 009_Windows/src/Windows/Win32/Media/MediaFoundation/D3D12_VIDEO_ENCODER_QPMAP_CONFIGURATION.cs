/*
 * On/off switch and source for a QP map. Enabled is a 32-bit Win32 BOOL, not a one-byte C# bool.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_QPMAP_CONFIGURATION
{
    public Windows.Win32.Foundation.BOOL Enabled;

    public D3D12_VIDEO_ENCODER_INPUT_MAP_SOURCE MapSource;
}
