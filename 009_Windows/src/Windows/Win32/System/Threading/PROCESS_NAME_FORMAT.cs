/*
 * Chooses between two process-name formats stored as a uint: Win32 (0) or native (1).
 */
namespace Windows.Win32.System.Threading;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum PROCESS_NAME_FORMAT : uint
{
    PROCESS_NAME_WIN32 = 0x0,

    PROCESS_NAME_NATIVE = 0x1,
}
