/*
 * Pairs a start and an end offset, both unsigned 64-bit, marking one cached byte range.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct MF_BYTE_STREAM_CACHE_RANGE 
{
    public ulong qwStartOffset;
    public ulong qwEndOffset;
}
