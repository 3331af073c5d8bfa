/*
 * A single value, 1; default(MFASF_MULTIPLEXERFLAGS) is 0, which has no name.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFASF_MULTIPLEXERFLAGS : int
{
    MFASF_MULTIPLEXER_AUTOADJUST_BITRATE = 1,
}
