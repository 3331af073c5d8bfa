/*
 * Deinterlace flags on an unsigned base, because CUSTOM uses the top bit 0x80000000, which is
 * outside the positive int range. BOB is bit one, and the flags combine with OR.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.FlagsAttribute]
public enum D3D12_VIDEO_PROCESS_DEINTERLACE_FLAGS : uint
{
    D3D12_VIDEO_PROCESS_DEINTERLACE_FLAG_NONE = 0,
    D3D12_VIDEO_PROCESS_DEINTERLACE_FLAG_BOB = 1,
    D3D12_VIDEO_PROCESS_DEINTERLACE_FLAG_CUSTOM = 0x80000000,
}
