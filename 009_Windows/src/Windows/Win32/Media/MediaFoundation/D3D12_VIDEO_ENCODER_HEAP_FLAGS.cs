/*
 * Bit flags for an encoder heap, where each named value is a distinct bit so that values combine
 * with bitwise OR.
 */
namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// FlagsAttribute makes ToString list the names in a combination, so 0x4 | 0x8 = 0xC prints both
/// the dirty-regions name and the frame-analysis name.
/// </summary>
[global::System.FlagsAttribute]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum D3D12_VIDEO_ENCODER_HEAP_FLAGS : int
{
    D3D12_VIDEO_ENCODER_HEAP_FLAG_NONE = 0x0,

    D3D12_VIDEO_ENCODER_HEAP_FLAG_ALLOW_SUBREGION_NOTIFICATION_ARRAY_OF_BUFFERS = 0x1,

    D3D12_VIDEO_ENCODER_HEAP_FLAG_ALLOW_SUBREGION_NOTIFICATION_SINGLE_BUFFER = 0x2,

    D3D12_VIDEO_ENCODER_HEAP_FLAG_ALLOW_DIRTY_REGIONS = 0x4,

    D3D12_VIDEO_ENCODER_HEAP_FLAG_ALLOW_RATE_CONTROL_FRAME_ANALYSIS = 0x8,
}
