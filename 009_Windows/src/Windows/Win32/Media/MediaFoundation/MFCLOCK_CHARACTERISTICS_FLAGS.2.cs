/*
 * Three distinct bits 2, 4 and 8, with the value 1 left unnamed; all three together make 14.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFCLOCK_CHARACTERISTICS_FLAGS : int
{
    MFCLOCK_CHARACTERISTICS_FLAG_FREQUENCY_10MHZ = 2,
    MFCLOCK_CHARACTERISTICS_FLAG_ALWAYS_RUNNING = 4,
    MFCLOCK_CHARACTERISTICS_FLAG_IS_SYSTEM_CLOCK = 8,
}
