/*
 * Move-region option bits. This enum lacks FlagsAttribute, so a combined value prints as a number
 * rather than as names.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum D3D12_VIDEO_ENCODER_MOVEREGION_INFO_FLAGS : int
{
    D3D12_VIDEO_ENCODER_MOVEREGION_INFO_FLAG_NONE = 0x0,

    D3D12_VIDEO_ENCODER_MOVEREGION_INFO_FLAG_MULTIPLE_HINTS = 0x1,
}
