/*
 * Splitter option flags on separate bits 1 and 2; setting both gives 3.
 */
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFASF_SPLITTERFLAGS : int
{
	MFASF_SPLITTER_REVERSE = 1,

	MFASF_SPLITTER_WMDRM = 2,
}
