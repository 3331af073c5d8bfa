using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFCLOCK_RELATIONAL_FLAGS : int
{
	/// <summary>
	/// This is the only bit defined; 0 means none.
	/// </summary>
	MFCLOCK_RELATIONAL_FLAG_JITTER_NEVER_AHEAD = 1,
}
