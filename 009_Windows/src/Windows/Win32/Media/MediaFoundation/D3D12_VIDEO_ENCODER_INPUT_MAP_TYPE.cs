/*
 * Tag values for D3D12_VIDEO_ENCODER_INPUT_MAP_DATA.MapType; for example, 1 marks the DirtyRegions
 * member of its union as the one to read.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum D3D12_VIDEO_ENCODER_INPUT_MAP_TYPE : int
{
    D3D12_VIDEO_ENCODER_INPUT_MAP_TYPE_QUANTIZATION_MATRIX = 0,

    D3D12_VIDEO_ENCODER_INPUT_MAP_TYPE_DIRTY_REGIONS = 1,

    D3D12_VIDEO_ENCODER_INPUT_MAP_TYPE_MOTION_VECTORS = 2,
}
