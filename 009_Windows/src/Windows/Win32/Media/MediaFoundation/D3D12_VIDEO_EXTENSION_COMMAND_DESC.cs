/*
 * Identifies one extension command by its GUID, along with a uint node mask for the target node.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_EXTENSION_COMMAND_DESC
{
    public uint NodeMask;
    public global::System.Guid CommandId;
}
