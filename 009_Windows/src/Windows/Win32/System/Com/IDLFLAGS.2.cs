/*
 * Parameter direction bits that combine, so an in-out parameter is 0x3; IDLFLAG_NONE, 0, means no
 * bit is set.
 */
namespace Windows.Win32.System.Com;

[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum IDLFLAGS : ushort
{
    IDLFLAG_NONE = 0x0,
    IDLFLAG_FIN = 0x1,
    IDLFLAG_FOUT = 0x2,
    IDLFLAG_FLCID = 0x4,
    IDLFLAG_FRETVAL = 0x8,
}
