/*
 * Seek origins with implicit values: msoBegin is 0 and msoCurrent is 1.
 */
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFBYTESTREAM_SEEK_ORIGIN : int
{
	msoBegin,
	msoCurrent,
}
