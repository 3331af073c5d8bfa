/*
 * Calling convention codes as plain integers; CC_PASCAL is another name for CC_MSCPASCAL, so both
 * equal 2.
 */
namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum CALLCONV : int
{
    CC_FASTCALL = 0,
    CC_CDECL = 1,
    CC_MSCPASCAL = 2,
    CC_PASCAL = CC_MSCPASCAL,
    CC_MACPASCAL = 3,
    CC_STDCALL = 4,
    CC_FPFASTCALL = 5,
    CC_SYSCALL = 6,
    CC_MPWCDECL = 7,
    CC_MPWPASCAL = 8,
    /// <summary>
    /// CC_MAX, 9, follows the last convention and marks the end of the range.
    /// </summary>
    CC_MAX = 9,
}
