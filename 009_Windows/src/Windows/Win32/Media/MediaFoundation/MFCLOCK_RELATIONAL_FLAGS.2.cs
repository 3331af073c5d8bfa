/*
 * One value, 1; the default 0 has no name and prints as "0".
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFCLOCK_RELATIONAL_FLAGS : int
{
    MFCLOCK_RELATIONAL_FLAG_JITTER_NEVER_AHEAD = 1,
}
