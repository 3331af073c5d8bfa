/*
 * Numbers three members 0, 1 and 2 as an int enum; default(KSMETHOD_OPMVIDEOOUTPUT) is the 0
 * member, STARTINITIALIZATION.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum KSMETHOD_OPMVIDEOOUTPUT : int
{
    KSMETHOD_OPMVIDEOOUTPUT_STARTINITIALIZATION = 0,
    KSMETHOD_OPMVIDEOOUTPUT_FINISHINITIALIZATION = 1,
    KSMETHOD_OPMVIDEOOUTPUT_GETINFORMATION = 2,
}
