/*
 * Describes an extension command: its GUID, a PCWSTR name that points to a native wide string, and
 * flags for the command list types that support it.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_EXTENSION_COMMAND_INFO
{
    public global::System.Guid CommandId;
    public global::Windows.Win32.Foundation.PCWSTR Name;
    public global::Windows.Win32.Graphics.Direct3D12.D3D12_COMMAND_LIST_SUPPORT_FLAGS CommandListSupportFlags;
}
