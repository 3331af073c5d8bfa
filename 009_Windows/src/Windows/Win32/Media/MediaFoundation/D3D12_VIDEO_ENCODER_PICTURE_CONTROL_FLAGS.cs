/*
 * Bit flags for the Flags field of D3D12_VIDEO_ENCODER_PICTURE_CONTROL_DESC.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.FlagsAttribute]
public enum D3D12_VIDEO_ENCODER_PICTURE_CONTROL_FLAGS : int
{
    /// <summary>
    /// Zero is NONE, so a zero-initialized struct has no flags set. The other values are single
    /// bits; for example, 1 | 4 = 5 sets USED_AS_REFERENCE_PICTURE and ENABLE_DIRTY_REGIONS_INPUT.
    /// </summary>
    D3D12_VIDEO_ENCODER_PICTURE_CONTROL_FLAG_NONE = 0,
    D3D12_VIDEO_ENCODER_PICTURE_CONTROL_FLAG_USED_AS_REFERENCE_PICTURE = 1,
    D3D12_VIDEO_ENCODER_PICTURE_CONTROL_FLAG_ENABLE_QUANTIZATION_MATRIX_INPUT = 2,
    D3D12_VIDEO_ENCODER_PICTURE_CONTROL_FLAG_ENABLE_DIRTY_REGIONS_INPUT = 4,
    D3D12_VIDEO_ENCODER_PICTURE_CONTROL_FLAG_ENABLE_MOTION_VECTORS_INPUT = 8,
}
