/*
 * Defines a single multiplexer flag with value 1, usable as a bit in a flag set.
 */
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFASF_MULTIPLEXERFLAGS : int
{
	MFASF_MULTIPLEXER_AUTOADJUST_BITRATE = 1,
}
