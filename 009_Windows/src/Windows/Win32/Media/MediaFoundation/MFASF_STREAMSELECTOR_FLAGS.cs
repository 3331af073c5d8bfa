/*
 * Stream selector option flags on separate bits 1 and 2, so either or both (value 3) can be set.
 */
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFASF_STREAMSELECTOR_FLAGS : int
{
	MFASF_STREAMSELECTOR_DISABLE_THINNING = 1,

	MFASF_STREAMSELECTOR_USE_AVERAGE_BITRATE = 2,
}
