/*
 * Output argument that holds only an opaque layout buffer resource.
 */
using Windows.Win32.Graphics.Direct3D12;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_RESOLVE_INPUT_PARAM_LAYOUT_OUTPUT_ARGUMENTS
{
    public ID3D12Resource pOpaqueLayoutBuffer;
}
