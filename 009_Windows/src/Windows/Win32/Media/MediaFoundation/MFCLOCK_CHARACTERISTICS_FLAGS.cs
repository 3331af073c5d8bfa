/*
 * Clock characteristic flags on distinct bits 2, 4 and 8. A 10 MHz system clock would carry 2 | 8
 * = 10.
 */
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFCLOCK_CHARACTERISTICS_FLAGS : int
{
	MFCLOCK_CHARACTERISTICS_FLAG_FREQUENCY_10MHZ = 2,

	MFCLOCK_CHARACTERISTICS_FLAG_ALWAYS_RUNNING = 4,

	MFCLOCK_CHARACTERISTICS_FLAG_IS_SYSTEM_CLOCK = 8,
}
