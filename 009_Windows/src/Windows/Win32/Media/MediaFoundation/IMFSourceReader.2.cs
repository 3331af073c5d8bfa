/*
 * Sink writer stream index constants, a source reader drain flag and a current-type index
 * constant.
 */
namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Backed by uint: 4294967295 is uint.MaxValue and 4294967294 is one less. INVALID_STREAM_INDEX and
/// MEDIASINK share the same value, so a switch cannot list both as separate cases.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_SINK_WRITER_CONSTANTS : uint
{
    MF_SINK_WRITER_INVALID_STREAM_INDEX = 4294967295,
    MF_SINK_WRITER_ALL_STREAMS = 4294967294,
    MF_SINK_WRITER_MEDIASINK = 4294967295,
}

[global::System.FlagsAttribute]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_SOURCE_READER_CONTROL_FLAG : int
{
    MF_SOURCE_READER_CONTROLF_DRAIN = 1,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_SOURCE_READER_CURRENT_TYPE_CONSTANTS : int
{
    MF_SOURCE_READER_CURRENT_TYPE_INDEX = -1,
}
