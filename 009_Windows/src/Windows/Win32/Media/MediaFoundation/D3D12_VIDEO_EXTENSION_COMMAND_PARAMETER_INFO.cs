/*
 * Describes one parameter: a native wide-string name, a type value, and READ or WRITE access bits
 * from the companion flags enum.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_EXTENSION_COMMAND_PARAMETER_INFO
{
    public global::Windows.Win32.Foundation.PCWSTR Name;
    public D3D12_VIDEO_EXTENSION_COMMAND_PARAMETER_TYPE Type;
    public D3D12_VIDEO_EXTENSION_COMMAND_PARAMETER_FLAGS Flags;
}
