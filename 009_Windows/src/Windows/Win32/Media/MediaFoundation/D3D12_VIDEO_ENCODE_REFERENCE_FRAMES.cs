/*
 * Reference frame list with an explicit count, a managed resource array and a raw pointer to
 * subresource indices. NumTexture2Ds is stored apart from the array's own length.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_ENCODE_REFERENCE_FRAMES
{
    public uint NumTexture2Ds;
    public global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource[] ppTexture2Ds;
    public unsafe uint* pSubresources;
}
