/*
 * Access bits for a parameter: READ is one and WRITE is two. They combine with OR, so a parameter
 * that is both read and written has the value three.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.FlagsAttribute]
public enum D3D12_VIDEO_EXTENSION_COMMAND_PARAMETER_FLAGS : int
{
    D3D12_VIDEO_EXTENSION_COMMAND_PARAMETER_FLAG_NONE = 0,
    D3D12_VIDEO_EXTENSION_COMMAND_PARAMETER_FLAG_READ = 1,
    D3D12_VIDEO_EXTENSION_COMMAND_PARAMETER_FLAG_WRITE = 2,
}
