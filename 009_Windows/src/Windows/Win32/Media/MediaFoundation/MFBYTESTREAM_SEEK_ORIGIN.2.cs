/*
 * Two int values, msoBegin 0 and msoCurrent 1; an unset field reads as msoBegin.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFBYTESTREAM_SEEK_ORIGIN : int
{
    msoBegin = 0,
    msoCurrent = 1,
}
