using System.Runtime.CompilerServices;
using Windows.Win32.Media.MediaFoundation;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFCLOCK_STATE : int
{
	/// <summary>
	/// Invalid is 0, so an unset field reads as Invalid, not Stopped.
	/// </summary>
	MFCLOCK_STATE_INVALID = 0,
	MFCLOCK_STATE_RUNNING = 1,
	MFCLOCK_STATE_STOPPED = 2,
	MFCLOCK_STATE_PAUSED = 3,
}
