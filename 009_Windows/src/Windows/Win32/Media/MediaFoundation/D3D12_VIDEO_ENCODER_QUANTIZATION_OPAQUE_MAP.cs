/*
 * Wraps a single Direct3D 12 resource reference, so the struct has the same layout as that one
 * field.
 */
using Windows.Win32.Graphics.Direct3D12;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_QUANTIZATION_OPAQUE_MAP
{
    public ID3D12Resource pOpaqueQuantizationMap;
}
