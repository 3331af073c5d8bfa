/*
 * Registration flags for IRunningObjectTable.Register; they combine, so both together are 0x3.
 */
namespace Windows.Win32.System.Com;

[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum ROT_FLAGS : uint
{
    ROTFLAGS_REGISTRATIONKEEPSALIVE = 0x1,
    ROTFLAGS_ALLOWANYCLIENT = 0x2,
}
